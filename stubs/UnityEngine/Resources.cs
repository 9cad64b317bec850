// Stand-in for Unity's Resources: assets are JSON files in Resources/ beside the program, one asset a
// file, its path without ".json" its Resources path and the file name its name. A ScriptableObject
// is {"$type": "Class", field: value, ...} with references to other assets as their paths; a prefab
// is {"components": {"Type": {fields}}, "children": {"Name": {...}}, "active": bool} whose component
// fields name a component or object by its path from the prefab's root. One path always gives the
// same object; assets live outside the scene and get no messages until instantiated.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static string Root => Path.Combine(AppContext.BaseDirectory, "Resources");

        public static T Load<T>(string path) where T : Object => Load(path) as T;

        /// <summary>Every asset in the folder and its subfolders that is a T, in path order.</summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            string folder = Path.Combine(Root, path);
            if (!Directory.Exists(folder)) return new T[0];
            return Directory.GetFiles(folder, "*.json", SearchOption.AllDirectories)
                .OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => Load(Path.GetRelativePath(Root, f)[..^5].Replace('\\', '/')))
                .OfType<T>().ToArray();
        }

        internal static void Clear() => loaded.Clear();

        static Object Load(string path)
        {
            if (loaded.TryGetValue(path, out var asset)) return asset;
            string file = Path.Combine(Root, path + ".json");
            if (!File.Exists(file)) return null;
            using var doc = JsonDocument.Parse(File.ReadAllText(file));
            var json = doc.RootElement;
            string name = Path.GetFileName(path);
            if (json.TryGetProperty("$type", out var typeName))
            {
                var obj = Serializer.Create(TypeOf(typeName.GetString()));
                obj.name = name;
                loaded[path] = obj;
                Serializer.Read(obj, json, (p, t) => Load(p));
                return obj;
            }
            var root = new GameObject(name, true);
            loaded[path] = root;
            var fields = new List<(Component, JsonElement)>();
            Build(root, json, fields);
            foreach (var (component, values) in fields)
                Serializer.Read(component, values, (p, t) => Reference(root, p, t));
            return root;
        }

        static void Build(GameObject go, JsonElement json, List<(Component, JsonElement)> fields)
        {
            if (json.TryGetProperty("active", out var active)) go.active = active.GetBoolean();
            if (json.TryGetProperty("components", out var components))
                foreach (var c in components.EnumerateObject())
                {
                    var component = c.Name == "Transform" ? go.transform : (Component)Serializer.Create(TypeOf(c.Name));
                    if (component != go.transform) go.Attach(component);
                    fields.Add((go.GetComponent(component.GetType()), c.Value));
                }
            if (json.TryGetProperty("children", out var children))
                foreach (var c in children.EnumerateObject())
                {
                    var child = new GameObject(c.Name, true);
                    go.transform.Adopt(child.transform);
                    Build(child, c.Value, fields);
                }
        }

        /// <summary>Inside a prefab a GameObject or component is named by its path from the root; anything else is an asset path.</summary>
        static Object Reference(GameObject root, string path, Type type)
        {
            if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)) return Load(path);
            var t = path == "" ? root.transform : root.transform.Find(path);
            if (t == null) return null;
            return type == typeof(GameObject) ? (Object)t.gameObject : t.gameObject.GetComponent(type);
        }

        static Type TypeOf(string name)
        {
            if (types.TryGetValue(name, out var type)) return type;
            type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(Types)
                .FirstOrDefault(t => (t.Name == name || t.FullName == name) && typeof(Object).IsAssignableFrom(t));
            return types[name] = type ?? throw new InvalidOperationException("No type " + name);
        }

        static Type[] Types(System.Reflection.Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }
    }
}
