// Stand-in for the Unity engine: the scene and the frame that the host advances; no rendering.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class Coroutine
        {
            public MonoBehaviour Owner;
            public IEnumerator Routine;
            public int Frame;
            public double ResumeAt;
        }

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        static readonly List<GameObject> destroyed = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static GameObject pressed, hovered;
        static bool held;
        static double time;
        static int frame;

        /// <summary>Empties the scene and the pointer for a new one.</summary>
        public static void NewScene()
        {
            Objects.Clear();
            destroyed.Clear();
            coroutines.Clear();
            pressed = hovered = null;
            held = false;
            time = 0;
            frame = 0;
            Input.mousePosition = new Vector3();
            Input.LeftButton = false;
        }

        /// <summary>Keeps the object and its children out of the scene, to be copied by Instantiate.</summary>
        public static void MakePrefab(GameObject prefab)
        {
            Remove(prefab);
        }

        /// <summary>One frame of deltaTime seconds.</summary>
        public static void Frame(float deltaTime)
        {
            time += deltaTime;
            frame++;
            foreach (var behaviour in Behaviours())
                Started(behaviour);
            var colliders = new List<Collider2D>();
            foreach (var obj in Objects)
                if (obj.activeInHierarchy && obj.GetComponent<Collider2D>() is Collider2D collider)
                    colliders.Add(collider);
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].Overlaps(colliders[j]))
                    {
                        // Unity sends OnTriggerStay2D only when one side has a Rigidbody2D. This
                        // stub sends it every frame, both ways, for every overlapping pair of
                        // active colliders.
                        Send(colliders[i].gameObject, "OnTriggerStay2D", colliders[j]);
                        Send(colliders[j].gameObject, "OnTriggerStay2D", colliders[i]);
                    }
            Mouse();
            foreach (var behaviour in Behaviours())
            {
                Started(behaviour);
                Call(behaviour, "Update");
            }
            foreach (var coroutine in coroutines.ToArray())
            {
                // Unity stops a GameObject's coroutines when the object is deactivated. Here a
                // coroutine on an inactive object is only paused, and it resumes once the object
                // is active again.
                if (!coroutine.Owner.gameObject.InScene)
                    coroutines.Remove(coroutine);
                else if (coroutine.Owner.gameObject.activeInHierarchy && coroutine.Frame < frame && time >= coroutine.ResumeAt)
                    Resume(coroutine);
            }
            foreach (var obj in destroyed)
            {
                Remove(obj);
                obj.transform.parent = null;
            }
            destroyed.Clear();
        }

        internal static void Add(GameObject obj)
        {
            obj.InScene = true;
            Objects.Add(obj);
        }

        internal static void Destroy(GameObject obj)
        {
            destroyed.Add(obj);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Resume(new Coroutine { Owner = owner, Routine = routine });
        }

        static void Resume(Coroutine coroutine)
        {
            coroutines.Remove(coroutine);
            if (!coroutine.Routine.MoveNext())
                return;
            coroutine.Frame = frame;
            // Any yielded value other than WaitForSeconds waits one frame here, a nested coroutine
            // included. Unity waits for a yielded coroutine to finish, and it times
            // WaitForEndOfFrame and WaitForFixedUpdate in their own ways.
            coroutine.ResumeAt = time + ((coroutine.Routine.Current as WaitForSeconds)?.Seconds ?? 0);
            coroutines.Add(coroutine);
        }

        static void Remove(GameObject obj)
        {
            obj.InScene = false;
            Objects.Remove(obj);
            foreach (var child in obj.transform.children)
                Remove(child.gameObject);
        }

        /// <summary>
        /// The pointer picks the newest collider under it, but the object the button was pressed on
        /// stays picked while the button is held and the object lives.
        /// </summary>
        static void Mouse()
        {
            var point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            if (Input.LeftButton && !held)
                pressed = Pick(point);
            if (!Input.LeftButton)
                pressed = null;
            held = Input.LeftButton;
            var picked = pressed != null && pressed.InScene ? pressed : Pick(point);
            if (hovered != null && hovered != picked)
                Send(hovered, "OnMouseExit");
            hovered = picked;
            if (picked != null)
                Send(picked, "OnMouseOver");
            if (pressed != null)
                Send(pressed, "OnMouseDrag");
        }

        static GameObject Pick(Vector3 point)
        {
            for (int i = Objects.Count - 1; i >= 0; i--)
            {
                var collider = Objects[i].GetComponent<Collider2D>();
                if (collider != null && Objects[i].activeInHierarchy && collider.Contains(point))
                    return Objects[i];
            }
            return null;
        }

        static List<MonoBehaviour> Behaviours()
        {
            var behaviours = new List<MonoBehaviour>();
            foreach (var obj in Objects)
                if (obj.activeInHierarchy)
                    foreach (var component in obj.components)
                        if (component is MonoBehaviour behaviour)
                            behaviours.Add(behaviour);
            return behaviours;
        }

        static void Send(GameObject obj, string message, params object[] args)
        {
            foreach (var component in obj.components.ToArray())
                if (component is MonoBehaviour behaviour)
                    Call(behaviour, message, args);
        }

        static void Started(MonoBehaviour behaviour)
        {
            if (behaviour.Started || !behaviour.gameObject.InScene || !behaviour.gameObject.activeInHierarchy)
                return;
            behaviour.Started = true;
            Call(behaviour, "Start");
        }

        /// <summary>Sends the message, found by name whether public or not, after Start.</summary>
        static void Call(MonoBehaviour behaviour, string message, params object[] args)
        {
            var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null || !behaviour.gameObject.InScene || !behaviour.gameObject.activeInHierarchy)
                return;
            Started(behaviour);
            method.Invoke(behaviour, args);
        }
    }
}
