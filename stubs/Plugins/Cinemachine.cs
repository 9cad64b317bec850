// Stand-in for Cinemachine: the virtual camera, its tracked dolly and the smooth path only hold
// their fields (look-at target, path position and offset, waypoints); nothing renders.
using System;
using UnityEngine;

namespace Cinemachine
{
    public class CinemachineVirtualCamera : MonoBehaviour
    {
        public Transform m_LookAt;
        /// <summary>The pipeline stage, here a component on the camera's own object.</summary>
        public T GetCinemachineComponent<T>() where T : Component => GetComponent<T>();
    }

    public class CinemachineTrackedDolly : MonoBehaviour
    {
        public float m_PathPosition;
        public Vector3 m_PathOffset;
    }

    public class CinemachineSmoothPath : MonoBehaviour
    {
        [Serializable]
        public struct Waypoint
        {
            public Vector3 position;
        }

        public Waypoint[] m_Waypoints = new Waypoint[0];
    }
}
