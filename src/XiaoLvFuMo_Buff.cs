/*
 * Creates buff the first time the newest card in CardHistoryEver is a Building.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "效率附魔_Buff_Elem_82", menuName = "CardPlay/元素/效率附魔_Buff_Elem_82")]
public class XiaoLvFuMo_Buff : CardPlay
{
    /// <summary>
    /// isUsed is never reset here, so buff is created at most once per instance.
    /// </summary>
    private bool isUsed;
    public BuffBase buff;

    public override void RealPlay()
    {
        CheckCard();
    }

    public void CheckCard()
    {
        int index = PlayerState.Instance.CardHistoryEver.Count - 1;

        if (PlayerState.Instance.CardHistoryEver[index].CardType == CardType.Building && !isUsed)
        {
            Skill.CreateBuff(buff);
            isUsed = true;
        }
    }
}
