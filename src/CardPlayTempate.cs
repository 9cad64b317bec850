/*
 * A CardPlay whose RealPlay is empty, so playing it does nothing.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "CardPlayTempate", menuName = "CardPlay/CardPlayTempate")]
public class CardPlayTempate : CardPlay
{
    public override void RealPlay()
    {
        
    }
}
