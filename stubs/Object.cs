// A stand-in for the Unity engine: objects, components and the scene graph, in their plainest form.
using System;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;
        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static void Destroy(Object obj, float t = 0f) { Engine.Destroy(obj, t); }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Engine.Clone(original, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return Engine.Clone(original, parent);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Engine.Clone(original, null);
            Transform t = (copy as GameObject ?? (copy as Component).gameObject).transform;
            t.position = position;
            t.eulerAngles = rotation.eulerAngles;
            return copy;
        }
    }

    public class GameObject : Object
    {
        /// <summary>
        /// Any string can be set as a tag here. Unity throws for a tag that is not defined, and so
        /// does its FindGameObjectWithTag.
        /// </summary>
        public string tag = "Untagged";
        public int layer;
        internal bool active = true;
        internal bool prefab;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; private set; }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            Attach(transform);
            foreach (Type type in components.Where(c => c != typeof(RectTransform))) Attach((Component)Activator.CreateInstance(type));
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        internal bool IsAsset { get { return prefab || transform.parent != null && transform.parent.gameObject.IsAsset; } }
        internal bool Live { get { return !destroyed && !IsAsset; } }

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            // Only the flag changes and a line is printed. No OnEnable or OnDisable is called on
            // the components, as Unity would do.
            active = value;
            if (Live) Engine.Show((value ? "on " : "off ") + name);
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public T AddComponent<T>() where T : Component, new() { return (T)Attach(new T()); }

        public void SendMessage(string methodName)
        {
            if (!activeInHierarchy) return;
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) Engine.Send(b, methodName);
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.Live && o.activeInHierarchy && o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.objects.FirstOrDefault(o => o.Live && o.activeInHierarchy && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here: setting it calls no OnEnable or OnDisable, unlike Unity.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) { Engine.Schedule(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.Schedule(this, methodName, time, repeatRate); }
        public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName); }
    }

    public enum Space { World = 0, Self = 1 }

    /// <summary>Position, a turn about z and a scale, relative to the parent.</summary>
    public class Transform : Component
    {
        Vector3 local;
        internal float angle;
        public Vector3 localScale = Vector3.one;
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            float turn = WorldAngle;
            parent?.children.Remove(this);
            parent = newParent;
            parent?.children.Add(this);
            // World position and z turn are kept, but localScale is left as it is. Unity also
            // adjusts localScale to keep the world scale.
            if (!worldPositionStays) return;
            position = world;
            eulerAngles = new Vector3(0f, 0f, turn);
        }

        public Vector3 localPosition { get { return local; } set { local = value; } }
        internal float WorldAngle { get { return angle + (parent == null ? 0f : parent.WorldAngle); } }
        internal Vector3 lossyScale { get { return parent == null ? localScale : Vector3.Scale(localScale, parent.lossyScale); } }

        public Vector3 position
        {
            get { return parent == null ? local : parent.TransformPoint(local); }
            set { local = parent == null ? value : parent.InverseTransformPoint(value); }
        }

        public Vector3 eulerAngles
        {
            get { return new Vector3(0f, 0f, ((WorldAngle % 360f) + 360f) % 360f); }
            // Only z is kept, stored relative to the parent's turn. x and y are dropped, where
            // Unity would turn about them too.
            set { angle = value.z - (parent == null ? 0f : parent.WorldAngle); }
        }

        public Vector3 right
        {
            get { return Turn(Vector3.right, WorldAngle); }
            set { eulerAngles = new Vector3(0f, 0f, (float)(Math.Atan2(value.y, value.x) * 180.0 / Math.PI)); }
        }

        public Vector3 TransformPoint(Vector3 p) { return position + Turn(Vector3.Scale(p, lossyScale), WorldAngle); }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale, d = Turn(p - position, -WorldAngle);
            return new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
        }

        public void Translate(float x, float y, float z, Space relativeTo = Space.Self)
        {
            Vector3 step = new Vector3(x, y, z);
            position += relativeTo == Space.Self ? Turn(step, WorldAngle) : step;
        }

        /// <summary>
        /// xAngle and yAngle are ignored, where Unity turns about all three axes.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle) { angle += zAngle; }

        static Vector3 Turn(Vector3 v, float degrees)
        {
            double r = degrees * Math.PI / 180.0, c = Math.Cos(r), s = Math.Sin(r);
            return new Vector3((float)(v.x * c - v.y * s), (float)(v.x * s + v.y * c), v.z);
        }
    }

    /// <summary>A UI rectangle: anchoredPosition is its local position, sizeDelta its size.</summary>
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 anchoredPosition { get { return localPosition; } set { localPosition = value; } }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }
}
