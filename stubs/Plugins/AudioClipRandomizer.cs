// Stand-in for Game Audio Scripting Essentials' AudioClipRandomizer: there is no audio device, so
// playing a sound logs the name of the object that holds it.
using UnityEngine;

namespace GameAudioScriptingEssentials
{
    public class AudioClipRandomizer : MonoBehaviour
    {
        public void PlaySFX() => Debug.Log("[sound] " + name);
    }
}
