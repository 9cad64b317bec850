/*
 * Raises Inspector-configured UnityEvents whenever any collider enters or leaves this object's
 * trigger, with no filtering by tag or layer.
 */
using UnityEngine;
using GameAudioScriptingEssentials;
using UnityEngine.Events;

[AddComponentMenu("Game Audio Scripting Essentials/Example Scripts/Zone Script", 9999)]
public class GASE_ZoneScripts : MonoBehaviour
{
    [HeaderAttribute("Events")]
    [SerializeField] private UnityEvent OnZoneEnter;
    [SerializeField] private UnityEvent OnZoneLeave;
    private void OnTriggerEnter(Collider other)
    {
        OnZoneEnter?.Invoke();
    }
    private void OnTriggerExit(Collider other)
    {
        OnZoneLeave?.Invoke();
    }
}
