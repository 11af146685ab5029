// Stand-in for the Unity engine (UnityEngine): objects, components and transforms, with only the
// members that src/ calls, and what the host (example/, tests/) needs to read a scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>A running copy of original, made by the runtime (see Runtime.Copy).</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            return Runtime.Copy(original, position, rotation);
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(GameObject obj)
        {
            obj.destroyed = true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public bool enabled = true;
        internal bool started;

        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, destroyed, prefab;
        public string tag = "Untagged";
        public Transform transform { get; }

        /// <summary>The new object is in the loaded scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Runtime.objects.Add(this);
        }

        /// <summary>Active itself and under active parents.</summary>
        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        /// <summary>Runs the component's Awake at once, but never on a prefab.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (!prefab) Runtime.Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>An active object of the loaded scene with that tag, or null.</summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Runtime.objects.FirstOrDefault(o => o.tag == tag && !o.destroyed && o.activeInHierarchy);
        }

        /// <summary>Calls the method on every component that has it, with value as its argument if it
        /// takes one.</summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (Component component in components.ToList())
                received |= Runtime.Call(component, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Console.WriteLine("SendMessage " + methodName + " has no receiver!");
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = new Quaternion(0, 0, 0, 1);
        public Transform parent;

        /// <summary>Moves along the object's own (rotated) axes.</summary>
        public void Translate(Vector3 translation)
        {
            Vector3 step = rotation * translation;
            position = new Vector3(position.x + step.x, position.y + step.y, position.z + step.z);
        }
    }
}
