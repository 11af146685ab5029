// Stand-in for the Unity engine (UnityEngine): the small runtime that does the engine's part, and
// the host's handle on it. It is not the engine: it draws nothing, plays no sound and has no physics
// or animation. The host (example/, tests/) registers scene builders, makes prefabs, steps frames,
// presses buttons and holds axes, and fires triggers and animation events by name (SendMessage).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    public static class Runtime
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static float fixedTime;

        /// <summary>The loaded scene's name.</summary>
        public static string Scene { get; private set; }

        /// <summary>The objects of the loaded scene that are not destroyed, active or not.</summary>
        public static IEnumerable<GameObject> Objects
        {
            get { return objects.Where(o => !o.destroyed).ToList(); }
        }

        /// <summary>The last address that Application.OpenURL was given.</summary>
        public static string OpenedURL { get { return Application.openedURL; } }

        /// <summary>build makes the scene's objects when the scene loads.</summary>
        public static void Register(string scene, Action build)
        {
            builders[scene] = build;
        }

        /// <summary>Removes every object of the loaded scene and builds the named one.</summary>
        public static void Load(string scene)
        {
            objects.Clear();
            Scene = scene;
            builders[scene]();
        }

        /// <summary>An object outside the scene that never runs itself; Instantiate copies it.</summary>
        public static GameObject Prefab(string name, string tag = "Untagged")
        {
            GameObject prefab = new GameObject(name) { tag = tag, prefab = true };
            objects.Remove(prefab);
            return prefab;
        }

        /// <summary>Down for the next frame only.</summary>
        public static void Press(string button)
        {
            Input.buttonsDown.Add(button);
        }

        public static void Hold(string axis, float value)
        {
            Input.axes[axis] = value;
        }

        public static void Seed(int seed)
        {
            Random.generator = new System.Random(seed);
        }

        /// <summary>The engine's state as at the start of a process: no scene, no saved keys, normal
        /// time, no input, a 16:9 screen, ads not initialized.</summary>
        public static void Reset()
        {
            objects.Clear();
            Scene = null;
            PlayerPrefs.floats.Clear();
            Time.timeScale = 1;
            fixedTime = 0;
            Input.buttonsDown.Clear();
            Input.axes.Clear();
            Application.levelToLoad = null;
            Application.openedURL = null;
            Screen.width = 1600;
            Screen.height = 900;
            Advertisement.isInitialized = false;
            Advertisement.Banner.isShowing = false;
        }

        /// <summary>One frame: Start where not yet run, Update, FixedUpdate for each fixed step of
        /// game time that passed, then the destroyed objects go, then a pending scene load.</summary>
        public static void Step(float seconds)
        {
            float frame = seconds * Time.timeScale;
            Time.deltaTime = frame;
            foreach (Component component in Running().Where(c => !c.started))
            {
                component.started = true;
                Call(component, "Start");
            }
            foreach (Component component in Running().Where(c => c.started))
                Call(component, "Update");
            for (fixedTime += frame; fixedTime >= Time.fixedDeltaTime - 1e-5f; fixedTime -= Time.fixedDeltaTime)
            {
                Time.deltaTime = Time.fixedDeltaTime;
                foreach (Component component in Running().Where(c => c.started))
                    Call(component, "FixedUpdate");
            }
            Time.deltaTime = frame;
            Input.buttonsDown.Clear();
            objects.RemoveAll(o => o.destroyed);
            if (Application.levelToLoad != null)
            {
                string scene = Application.levelToLoad;
                Application.levelToLoad = null;
                Load(scene);
            }
        }

        static List<Component> Running()
        {
            return objects.Where(o => !o.destroyed && o.activeInHierarchy)
                .SelectMany(o => o.components.Where(c => c.enabled).ToList()).ToList();
        }

        /// <summary>Calls the component's method of that name, private or not, with value if it takes
        /// one argument; false if it has none.</summary>
        internal static bool Call(Component component, string name, object value = null)
        {
            MethodInfo method = component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return false;
            object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
            method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            return true;
        }

        /// <summary>Copies every component with its field values; references to the original or its
        /// components point at the copy's. Awake then runs on the copies.</summary>
        internal static GameObject Copy(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            Dictionary<object, object> map = new Dictionary<object, object> { [original] = copy, [original.transform] = copy.transform };
            foreach (Component component in original.components.Where(c => !(c is Transform)))
            {
                Component made = (Component)Activator.CreateInstance(component.GetType(), true);
                made.gameObject = copy;
                copy.components.Add(made);
                map[component] = made;
            }
            foreach (Component component in original.components.Where(c => !(c is Transform)))
                for (Type type = component.GetType(); type != typeof(Object); type = type.BaseType)
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        field.SetValue(map[component], Map(field.GetValue(component), map));
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component component in copy.components.ToList())
                Call(component, "Awake");
            return copy;
        }

        static object Map(object value, Dictionary<object, object> map)
        {
            Array array = value as Array;
            if (array != null)
            {
                Array mapped = (Array)array.Clone();
                for (int i = 0; i < array.Length; i++)
                    mapped.SetValue(Map(array.GetValue(i), map), i);
                return mapped;
            }
            object target;
            return value != null && map.TryGetValue(value, out target) ? target : value;
        }
    }
}
