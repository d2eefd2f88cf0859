// Stand-in for the Unity engine's object model (UnityEngine): objects, components, transforms,
// MonoBehaviour messages and coroutines, only as far as the game's scripts call them.
// The player loop that drives it is StandIn.Host.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static GameObject Instantiate(GameObject original)
        {
            return StandIn.Host.Clone(original, null, null);
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The rotation argument is ignored in this stub, unlike Unity, which applies it to the
            // clone.
            return StandIn.Host.Clone(original, null, position);
        }

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            return StandIn.Host.Clone(original, parent, null);
        }

        /// <summary>The scripts of type T on active objects.</summary>
        public static T[] FindObjectsOfType<T>() where T : MonoBehaviour
        {
            var found = new List<T>();
            foreach (var mb in StandIn.Host.behaviours)
            {
                if (mb is T t && mb.isEnabled) found.Add(t);
            }
            return found.ToArray();
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(GameObject obj)
        {
            StandIn.Host.destroyQueue.Add(obj);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        /// <summary>False for a prefab asset, which is outside the scene.</summary>
        internal bool inScene = true;
        public int layer;
        public bool activeSelf { get; internal set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            // Every object here gets a RectTransform, so anchoredPosition and sizeDelta work on
            // any object, unlike Unity, where a new GameObject gets a plain Transform.
            transform = new RectTransform();
            Attach(transform);
        }

        public bool activeInHierarchy =>
            activeSelf && !destroyed && (transform.parent == null ? inScene : transform.parent.gameObject.activeInHierarchy);

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            StandIn.Host.Track(c);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            Attach(c);
            if (c is MonoBehaviour mb)
            {
                StandIn.Host.Refresh(mb);
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
            {
                if (c is T t) return t;
            }
            return default;
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            StandIn.Host.RefreshTree(this);
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var c in components.ToArray())
            {
                if (c is MonoBehaviour mb && mb.isEnabled) StandIn.Host.Call(mb, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
            {
                var c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default;
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, isEnabled, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine(this, routine);
            StandIn.Host.coroutines.Add(co);
            co.Resume();
            return co;
        }

        public void StopCoroutine(Coroutine routine)
        {
            routine.done = true;
        }
    }

    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles;

        /// <summary>The parent's position plus localPosition: no rotation or scale is applied.</summary>
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>Keeps the world position, as Unity's default does.</summary>
        public void SetParent(Transform newParent)
        {
            var world = position;
            Link(newParent);
            position = world;
            StandIn.Host.RefreshTree(gameObject);
        }

        internal void Link(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        public void Rotate(Vector3 axis, float angle)
        {
            // Angles are summed without wrapping, so localEulerAngles can leave 0 to 360, unlike
            // Unity, which reads them back within that range.
            localEulerAngles += axis * angle;
        }

        /// <summary>Turns the position about point in the XY plane.</summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            float rad = angle * axis.z * Mathf.PI / 180f;
            Vector3 d = position - point;
            float cos = Mathf.Cos(rad), sin = Mathf.Sin(rad);
            position = point + new Vector3(d.x * cos - d.y * sin, d.x * sin + d.y * cos, d.z);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;

        public Vector2 anchoredPosition
        {
            get => localPosition;
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            return new T();
        }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            return StandIn.Host.resources.TryGetValue(path, out var asset) ? asset as T : null;
        }
    }

    public class YieldInstruction
    {
    }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        private readonly IEnumerator routine;
        internal bool done;
        internal int resumedFrame;
        private object waitFor;
        private float resumeAt;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Ready =>
            waitFor is Coroutine c ? c.done : waitFor is WaitForSeconds ? StandIn.Host.time >= resumeAt - 1e-4f : true;

        internal void Resume()
        {
            resumedFrame = StandIn.Host.frame;
            if (!routine.MoveNext())
            {
                done = true;
                return;
            }
            waitFor = routine.Current;
            if (waitFor is WaitForSeconds w) resumeAt = StandIn.Host.time + w.seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
