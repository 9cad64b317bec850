/*
 * Keeps this object at its starting vertical distance from another object and adds a wave-like bob
 * on top each frame.
 */
using UnityEngine;

/// <summary>
/// 船的摇晃
/// </summary>
public class boatfloating : MonoBehaviour
{
    private float offset;

    [SerializeField]private float waveSpeed=1f;
    [SerializeField]private float waveAmp=1f;

    [SerializeField] private GameObject follow = null;
    void Start()
    {
        // The offset is measured once at start, so follow must be assigned by then.
        offset=this.transform.position.y-follow.transform.position.y;
    }
    void Update()
    {
        Vector3 pos = this.transform.position;
        pos.y= offset+GetOffset()+(follow.transform.position.y);//动态跟随
        this.transform.position = pos;
    }
    private float GetOffset()
    {
        float x=Time.time*waveSpeed;
        // Averages five sines, so the bob stays within plus or minus waveAmp.
        return (Mathf.Sin(x)+Mathf.Sin(x*2)+Mathf.Sin(x*5)+ Mathf.Sin(x*-3) + Mathf.Sin(x*-9)) / 5*waveAmp;//下蹲函数
    }

}
