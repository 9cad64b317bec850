/*
 * Raises determination by the number of nonzero entries among the first ten of
 * RaceBuildingCalculate.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "Get_Deter_On_Building_Types", menuName = "CardPlay/Get_Deter_On_Building_Types")]
public class Get_Deter_On_Building_Types : CardPlay
{
    private int Determination;
    public override void RealPlay()
    {
        Determination = 0;
        for (int i = 0; i < 10; i++)
        {
            // Entries of 2, 0 and 5, with the rest zero, give a determination gain of 2.
            if (CounterHandler.Instance.raceBuildingCounter.RaceBuildingCalculate()[i] != 0)
            {
                Determination++;
            }
        }
        Skill.ChangeDetermination(Determination);
    }
}
