// Stand-in for Unity's scene pieces that the game touches: colliders (a box of the transform's
// scale, see Engine), a mesh renderer's material floats, sprites, and editor gizmos (no-ops: nothing
// draws here).
namespace UnityEngine
{
    public class Collider : Behaviour { }

    public class Sprite : Object { }

    public class Material : Object
    {
        readonly System.Collections.Generic.Dictionary<string, float> floats = new System.Collections.Generic.Dictionary<string, float>();
        public float GetFloat(string name) => floats.TryGetValue(name, out float v) ? v : 0;
        public void SetFloat(string name, float value) => floats[name] = value;
    }

    public class MeshRenderer : Behaviour
    {
        public Material sharedMaterial;
    }

    public static class Gizmos
    {
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Loads at the end of the frame through the builder the host registered.</summary>
        public static void LoadScene(string sceneName) => Engine.QueueSceneLoad(sceneName);
        public static Scene GetActiveScene() => new Scene { name = Engine.ActiveScene };
    }
}
