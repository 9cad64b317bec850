// Stand-in for Unity's serializer: which fields are serialized (public or [SerializeField], of a
// serializable type), the empty collections a new component or ScriptableObject gets, the field
// copy that Instantiate makes, and reading those fields from the JSON assets of Resources/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    internal static class Serializer
    {
        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        /// <summary>Made through its private constructor, with empty lists, arrays and serializable objects in its serialized fields.</summary>
        internal static Object Create(Type type)
        {
            var obj = (Object)Activator.CreateInstance(type, true);
            foreach (var f in Fields(type).Where(f => f.GetValue(obj) == null))
            {
                if (f.FieldType.IsArray) f.SetValue(obj, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                else if (IsList(f.FieldType) || IsPlainClass(f.FieldType)) f.SetValue(obj, Activator.CreateInstance(f.FieldType, true));
            }
            return obj;
        }

        internal static FieldInfo[] Fields(Type type)
        {
            if (fieldCache.TryGetValue(type, out var cached)) return cached;
            var list = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(f => !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && (f.IsPublic || f.IsDefined(typeof(SerializeField)))
                        && Serializable(f.FieldType)));
            return fieldCache[type] = list.ToArray();
        }

        static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);

        static bool IsPlainClass(Type t) => t.IsClass && !typeof(Object).IsAssignableFrom(t) && t != typeof(string)
            && t.IsDefined(typeof(SerializableAttribute)) && !typeof(Delegate).IsAssignableFrom(t);

        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            // Arrays and lists whose elements are themselves arrays or lists, and multidimensional
            // arrays, pass this check, though Unity serializes none of them.
            if (t.IsArray) return Serializable(t.GetElementType());
            if (IsList(t)) return Serializable(t.GetGenericArguments()[0]);
            return (t.IsValueType || IsPlainClass(t)) && t.IsDefined(typeof(SerializableAttribute));
        }

        /// <summary>Copies serialized fields; references found in the map point at their copies, other references are kept.</summary>
        internal static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            foreach (var f in Fields(from.GetType())) f.SetValue(to, Copy(f.GetValue(from), f.FieldType, map));
        }

        static object Copy(object value, Type type, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                // A null array, list or serializable plain object stays null in the copy here,
                // while Unity, which stores no null for such fields, gives the copy an empty one.
                case null: return null;
                case Object o: return map.TryGetValue(o, out var mapped) ? mapped : o;
                case string _: return value;
                case Array array:
                    var newArray = Array.CreateInstance(type.GetElementType(), array.Length);
                    for (int i = 0; i < array.Length; i++) newArray.SetValue(Copy(array.GetValue(i), type.GetElementType(), map), i);
                    return newArray;
                case IList list when IsList(type):
                    var newList = (IList)Activator.CreateInstance(type);
                    foreach (var item in list) newList.Add(Copy(item, type.GetGenericArguments()[0], map));
                    return newList;
            }
            if (type.IsPrimitive || type.IsEnum) return value;
            var copy = Activator.CreateInstance(value.GetType(), true);
            CopyFields(value, copy, map);
            return copy;
        }

        /// <summary>Sets the fields named in a JSON object; references are resolved by the caller's function.</summary>
        internal static void Read(object target, JsonElement json, Func<string, Type, Object> resolve)
        {
            foreach (var prop in json.EnumerateObject())
            {
                var field = Fields(target.GetType()).FirstOrDefault(f => f.Name == prop.Name);
                if (field != null) field.SetValue(target, Value(prop.Value, field.FieldType, resolve));
            }
        }

        static object Value(JsonElement json, Type type, Func<string, Type, Object> resolve)
        {
            if (json.ValueKind == JsonValueKind.Null) return null;
            if (typeof(Object).IsAssignableFrom(type)) return resolve(json.GetString(), type);
            if (type.IsEnum) return Enum.Parse(type, json.GetString());
            if (type == typeof(string)) return json.GetString();
            if (type == typeof(bool)) return json.GetBoolean();
            if (type == typeof(int)) return json.GetInt32();
            if (type == typeof(float)) return json.GetSingle();
            if (type.IsArray || IsList(type))
            {
                var elementType = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var items = json.EnumerateArray().Select(e => Value(e, elementType, resolve)).ToList();
                if (type.IsArray)
                {
                    var array = Array.CreateInstance(elementType, items.Count);
                    for (int i = 0; i < items.Count; i++) array.SetValue(items[i], i);
                    return array;
                }
                var list = (IList)Activator.CreateInstance(type);
                foreach (var item in items) list.Add(item);
                return list;
            }
            var obj = Activator.CreateInstance(type, true);
            Read(obj, json, resolve);
            return obj;
        }
    }
}
