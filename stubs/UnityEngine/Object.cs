// A stand-in for the Unity engine's API, not Unity's code: the objects a scene holds (GameObject and its
// components), written from how the scripts in src/ use them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// The scene's objects for the host: each GameObject joins Host.scene when constructed, its
    /// components sit in a plain list, and destroyed objects test false and equal null.
    /// </summary>
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // The engine's bool test: false only when the object is null or destroyed, not when it is inactive.
        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && !o.destroyed;
        }

        // A destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            if (ReferenceEquals(a, b)) return true;
            return !a && !b && (ReferenceEquals(a, null) || ReferenceEquals(b, null));
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0);
        }

        // Removed at the end of the frame in which the time (scaled) has passed; the earliest scheduled removal wins.
        public static void Destroy(Object obj, float t)
        {
            double at = Time.now + t;
            double scheduled;
            if (!Host.removals.TryGetValue(obj, out scheduled) || at < scheduled)
                Host.removals[obj] = at;
        }

        // An active copy of the object with copies of its components.
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            // Only the original's own components are copied, so children are not cloned and the
            // copy is active even when the original is not, unlike Unity, which clones the whole
            // hierarchy and keeps its active state.
            foreach (Component c in original.components)
                copy.Add(c.Copy());
            return copy;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Instantiate(original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        // A component of type T on an active object, enabled or not.
        public static T FindObjectOfType<T>() where T : Component
        {
            return Host.scene.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c);
        }

        internal virtual void Remove()
        {
            destroyed = true;
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform { get; private set; }
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            Host.scene.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy { get { return active && (!transform.parent || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            return Add((Component)Activator.CreateInstance(type));
        }

        internal Component Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            MonoBehaviour b = c as MonoBehaviour;
            // Awake is sent as soon as the script is added, even on an inactive object, unlike
            // Unity, which waits until the object is active.
            if (b != null)
                b.Send("Awake");
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            // The Transform is not in the components list, so GetComponent<Transform>() gives null
            // here, unlike Unity.
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().ToArray();
        }

        // On the object itself, then depth first on its active children.
        public T GetComponentInChildren<T>() where T : Component
        {
            T own = GetComponent<T>();
            if (own) return own;
            return Host.scene.Where(o => o.transform.parent == transform && o.activeSelf)
                .Select(o => o.GetComponentInChildren<T>()).FirstOrDefault(c => c);
        }

        public static GameObject Find(string name)
        {
            return Host.scene.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Host.scene.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();
        }

        // Its components and children go with it.
        internal override void Remove()
        {
            if (destroyed) return;
            base.Remove();
            Host.scene.Remove(this);
            foreach (Component c in components)
                c.destroyed = true;
            foreach (GameObject child in Host.scene.Where(o => o.transform.parent == transform).ToArray())
                child.Remove();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            return gameObject.GetComponentInChildren<T>();
        }

        internal virtual Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;

        public void Translate(Vector3 translation)
        {
            position += translation;
        }
    }

    public class RectTransform : Component
    {
    }
}
