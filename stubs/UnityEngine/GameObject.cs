// Stand-in for the Unity engine: an object of the scene, made with its constructor, holding components.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool InScene;
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.Add(this);
        }

        /// <summary>Finds an active object of the scene by its exact name.</summary>
        public static GameObject Find(string name)
        {
            foreach (var obj in Engine.Objects)
                if (obj.name == name && obj.activeInHierarchy)
                    return obj;
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Unity's AddComponent runs a MonoBehaviour's Awake at once. This stub only creates and
        /// attaches the component, and nothing here calls Awake.
        /// </summary>
        public Component AddComponent(System.Type type)
        {
            var component = (Component)System.Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (var component in components)
                if (component is T found)
                    return found;
            return null;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }
}
