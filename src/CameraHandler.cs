/*
 * Orbits a Cinemachine tracked-dolly camera around a chosen tower floor. AddFloor appends a
 * waypoint to the dolly path, and SelectFloor moves the dolly to a path position and aims at the
 * target. The camera sits at a spherical offset built from two angles and a radius, and
 * CalculateRotation recomputes it after drag input, floor selection or a radius tween. Start needs
 * InputHandler.Instance to exist because it subscribes to its Drag event.
 */
using Cinemachine;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class CameraHandler : MonoBehaviour
{
    static CameraHandler instance;
    public static CameraHandler Instance => instance;
    CameraHandler() { }
    /// <summary>
    /// The first instance becomes the singleton and is detached from its parent; any later one
    /// destroys its own GameObject.
    /// </summary>
    private void Awake()
    {
        if (!instance)
        {
           instance = this;
           transform.parent = null;
        }
        else
        {
            Destroy(gameObject);
        }
    }
    public CinemachineVirtualCamera trackCamera;
    public CinemachineSmoothPath trace;
    public float curXAngle;
    public float curYAngle;
    public float curRadius;
    public float rotateSpeed;
    private void Start()
    {
        
        curXAngle = 0;
        curYAngle = 45;
        curRadius = 12;
        CalculateRotation();
        InputHandler.Instance.Drag += DragRotateCamera;
    }
    public void AddFloor(Vector3 position)
    {
        List<CinemachineSmoothPath.Waypoint> waypoints = new List<CinemachineSmoothPath.Waypoint>(trace.m_Waypoints);

        CinemachineSmoothPath.Waypoint newWaypoint = new CinemachineSmoothPath.Waypoint();
        newWaypoint.position = position;
        waypoints.Add(newWaypoint);


        trace.m_Waypoints = (waypoints.ToArray());
    }
    public void SelectFloor(int level, GameObject target)
    {
        trackCamera.m_LookAt = target.transform;
        // With path units the integer level is the waypoint index, so waypoints must be added in
        // floor order for a level to land on its floor.
        trackCamera.GetCinemachineComponent<CinemachineTrackedDolly>().m_PathPosition = level;
        CalculateRotation();
        

    }
    public void DragRotateCamera(Vector2 delta)
    {
        float moveX = curXAngle + delta.x*rotateSpeed;
     
        float moveY = curYAngle+ delta.y*rotateSpeed;
        // Elevation stays within 1..90 degrees, while the horizontal angle is left unbounded.
        moveY = Mathf.Clamp(moveY, 1f, 90f);
        curXAngle = moveX;
        curYAngle = moveY;
        CalculateRotation();
    }
    
    public void CalculateRotation()
    {
        if (trackCamera == null) return;
        // Radius 12, Y angle 45 and X angle 0 give an offset of about (0, 8.49, 8.49).
        trackCamera.GetCinemachineComponent<CinemachineTrackedDolly>().m_PathOffset = new Vector3(
            curRadius * Mathf.Sin(curYAngle * Mathf.Deg2Rad)*Mathf.Sin(curXAngle * Mathf.Deg2Rad),
            curRadius * Mathf.Sin(curYAngle * Mathf.Deg2Rad) * Mathf.Cos(curXAngle * Mathf.Deg2Rad),
            curRadius * Mathf.Cos(curYAngle * Mathf.Deg2Rad)
            );
    }
    Tweener RadiusTweener;
    float curRadiusValue;
    public void UpdateRadius(float curFloor,float curFlood)
    {
        // Floor 10 and flood 4 give a target radius of 12 + 6 + 1 = 19.
        float endRadius = 12 + (curFloor - curFlood) +curFloor*0.1f;
        // A running tween is killed and the new one starts from curRadiusValue, the last value it
        // reached, so the zoom does not jump.
        if (RadiusTweener != null&& RadiusTweener.IsPlaying())
        {
            RadiusTweener.Kill();
            RadiusTweener = DOTween.To(
    (float curValue) =>
    {
        curRadiusValue = curValue;
        curRadius = curValue;
        CalculateRotation();
    },
    curRadiusValue,
    endRadius,
    3f);
        }
        else
        {
            RadiusTweener = DOTween.To(
    (float curValue) =>
    {
        curRadiusValue = curValue;
        curRadius = curValue;
        CalculateRotation();
    },
    curRadius,
    endRadius,
    3f);

        }
       
    }
    
}
