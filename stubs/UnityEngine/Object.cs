// Stands in for the Unity engine: objects, components and the transform that the scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component).gameObject;
            go.persistent = true;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool persistent, destroyed;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (value == active)
            {
                return;
            }
            active = value;
            Engine.Show(name + (value ? " shown" : " hidden"));
            if (value)
            {
                Engine.Wake(this);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Engine.Wake(this);
            return c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>
        /// This stub returns this object's own component even when the object is inactive, while
        /// Unity (without includeInactive) returns only components found on active objects.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
            {
                if (found == null && child.gameObject.activeInHierarchy)
                {
                    found = child.gameObject.GetComponentInChildren<T>();
                }
            }
            return found;
        }

        public bool CompareTag(string value)
        {
            return tag == value;
        }

        /// <summary>Calls the named method, with the value where it takes one, on every behaviour of this object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Call(b, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        public bool CompareTag(string value)
        {
            return gameObject.CompareTag(value);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;

        public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        Vector3 angles;
        internal List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        /// <summary>Euler angles in degrees, each kept in [0, 360) as the engine reports them.</summary>
        public Vector3 eulerAngles
        {
            get { return angles; }
            // This stub keeps each angle as set, only wrapped, while Unity stores a quaternion and
            // can read back a different but equivalent set of angles.
            set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            // Here a child's position is its own and does not follow the parent when the parent
            // moves, unlike Unity, where children move with their parent.
            parent = newParent;
            newParent?.children.Add(this);
        }

        /// <summary>Turns a local direction into world space: about z, then x, then y.</summary>
        public Vector3 TransformDirection(Vector3 v)
        {
            float rx = angles.x * MathF.PI / 180f, ry = angles.y * MathF.PI / 180f, rz = angles.z * MathF.PI / 180f;
            Vector3 a = new Vector3(v.x * MathF.Cos(rz) - v.y * MathF.Sin(rz), v.x * MathF.Sin(rz) + v.y * MathF.Cos(rz), v.z);
            Vector3 b = new Vector3(a.x, a.y * MathF.Cos(rx) - a.z * MathF.Sin(rx), a.y * MathF.Sin(rx) + a.z * MathF.Cos(rx));
            return new Vector3(b.x * MathF.Cos(ry) + b.z * MathF.Sin(ry), b.y, -b.x * MathF.Sin(ry) + b.z * MathF.Cos(ry));
        }

        /// <summary>Moves along the object's local axes.</summary>
        public void Translate(Vector3 translation)
        {
            position += TransformDirection(translation);
        }

        static float Wrap(float degrees)
        {
            return ((degrees % 360f) + 360f) % 360f;
        }
    }
}
