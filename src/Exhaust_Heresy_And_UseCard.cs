using UnityEngine;


[CreateAssetMenuAttribute(fileName = "经济基础", menuName = "CardPlay/经济基础")]
public class Exhaust_Heresy_And_UseCard : CardPlay
{
    public CardBase card;
    private bool stop;
    public override void RealPlay()
    {
        int heresy = PlayerState.Instance.Heresy;
        stop = false;
        FunctionHandler.Instance.DestroyFloor += DestroyFloorStopBuild;
        // Builds once per point of heresy held at the start, and stops early once a floor
        // destruction event of this play sets stop. Heresy is then zeroed by subtracting its
        // current value.
        for (int i = heresy; i > 0; i--)
        {
            if (stop)
            {
                break;
            }
            Skill.Build(card);
        }
        FunctionHandler.Instance.DestroyFloor -= DestroyFloorStopBuild;
        Skill.ChangeHeresy(-PlayerState.Instance.Heresy);
    }
    public void DestroyFloorStopBuild()
    {
        SetBool();
    }
    private void SetBool()
    {
        stop = true;
    }
}
