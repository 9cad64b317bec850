using UnityEngine;
using DG.Tweening;
using Random = UnityEngine.Random;

[CreateAssetMenu(fileName = "诡术铁砧", menuName = "CardPlay/恶魔/诡术铁砧")]
public class GuiShuTieZhen : CardPlay
{
    public int num;

    /// <summary>
    /// Only cards with a nonzero LevelUpId count. The loop repeats until num upgrades happen or no
    /// upgradable card is left.
    /// </summary>
    public override void RealPlay()
    {
        CardBase[] cards = GameController.Instance.HandCards.ToArray();
        for (int i = num; i > 0 && System.Array.Exists(cards, c => c.LevelUpId != 0); i--)
        {
            int index = Random.Range(0, cards.Length);
            if (cards[index].LevelUpId != 0)
            {
                Skill.PutCardIntoHandCards(Skill.GetCard(cards[index].LevelUpId));
                // The old card leaves the hand with its face, and the faces after it are renumbered.
                int handIndex = GameController.Instance.HandCards.IndexOf(cards[index]);
                GameController.Instance.HandCards.RemoveAt(handIndex);
                PlayCanvasController.Instance.RemoveCard(handIndex);
                for (int j = handIndex; j < GameController.Instance.HandCards.Count; j++)
                {
                    PlayCanvasController.Instance.Cards[j].GetComponent<HandCard>().Index = j;
                }
                // Swap-remove: the last entry fills the slot and the array shrinks, so the
                // snapshot never offers a card twice.
                cards[index] = cards[cards.Length - 1];
               System.Array.Resize(ref cards, cards.Length - 1);   
            }
            else
            {
                i++;
            }
        }

    }

}
