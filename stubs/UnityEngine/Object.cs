// Stand-in for the Unity engine: the base of everything in a scene, with Instantiate and Destroy.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Copies the object with its children and components; references inside the copied
        /// hierarchy point at the copies. The copy is named "Name(Clone)" and placed as given.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var copies = new Dictionary<Object, Object>();
            var copy = Copy(source, copies);
            foreach (var pair in copies)
                if (pair.Key is Component component && !(component is Transform))
                    CopyFields(component, (Component)pair.Value, copies);
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.parent = parent;
            return (T)copies[original];
        }

        /// <summary>
        /// This stub takes only a GameObject and no delay, unlike Unity's Destroy, which accepts
        /// any Object and an optional delay.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            Engine.Destroy(obj);
        }

        static GameObject Copy(GameObject source, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(source.name) { tag = source.tag };
            copy.SetActive(source.activeSelf);
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            foreach (var component in source.components)
                if (!(component is Transform))
                    copies[component] = copy.AddComponent(component.GetType());
            foreach (var child in source.transform.children)
                Copy(child.gameObject, copies).transform.parent = copy.transform;
            return copy;
        }

        static void CopyFields(Component source, Component copy, Dictionary<Object, Object> copies)
        {
            for (var type = source.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var value = field.GetValue(source);
                    if (value is Object reference && copies.TryGetValue(reference, out var inCopy))
                        value = inCopy;
                    // Every instance field is copied, private and unserialized ones too, whereas
                    // Unity's Instantiate copies only serialized fields.
                    field.SetValue(copy, value);
                }
        }
    }
}
