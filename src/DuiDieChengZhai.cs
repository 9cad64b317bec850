/*
 * Counts tower floors whose card is of Rat race, rolls gold or heresy once per such floor, then
 * builds card.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "堆叠城寨", menuName = "CardPlay/鼠人/堆叠城寨")]
public class DuiDieChengZhai : CardPlay
{
    public int Gold;
    public int Heresy;

    public CardBase card;

    private enum Effect
    {
        Gold, Heresy
    }
    public override void RealPlay()
    {
        int ratFloors = 0;
        foreach (TowerController.TowerFloor towerFloor in TowerController.Instance.FloorList)
        {
            // The null-conditional makes an id with no GetCard result count as non-Rat.
            if (Skill.GetCard(towerFloor.floor.card_id)?.RaceType == RaceType.Rat)
            {
                ratFloors++;
            }
        }
        for (int i = ratFloors; i > 0; i--)
        {
            // The integer Random.Range excludes 2, so Gold and Heresy are picked at even odds.
            int value = Random.Range(0, 2);
            if (value == 0)
            { Skill.ChangeGold(Gold); }
            if (value == 1)
            { Skill.ChangeHeresy(Heresy); }
        }
        // Building after the count keeps the new floor out of it.
        Skill.Build(card);
    }
}
