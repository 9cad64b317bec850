/*
 * Each frame, keeps this object's vertical distance to the followed object equal to the distance
 * measured at start; x and z are left unchanged.
 */
using UnityEngine;

/// <summary>
/// 乾坤镜楼层的次级，为了让她跟随
/// </summary>
public class followy : MonoBehaviour
{
    [SerializeField] private GameObject followObject = null;
    private float offset;
    void Start()
    {
        offset =this.transform.position.y-followObject.transform.position.y;
    }
    void Update()
    {
        Vector3 pos = this.transform.position;
        pos.y = followObject.transform.position.y+offset;
        this.transform.position = pos;
    }
}
