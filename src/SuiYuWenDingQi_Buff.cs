using UnityEngine;

[CreateAssetMenu(fileName = "随遇稳定器Buff", menuName = "CardPlay/地精/随遇稳定器Buff")]
public class SuiYuWenDingQi_Buff : CardPlay
{
    /// <summary>
    /// RealPlay is empty, so playing this does nothing.
    /// </summary>
    public override void RealPlay()
    {
    }
}
