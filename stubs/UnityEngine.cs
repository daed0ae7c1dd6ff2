// Stand-in for the Unity engine: the members the scripts call, and the engine's part that a host
// (the example, the tests) plays: it builds a scene, runs frames, presses keys and buttons.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// A point in the scene.
    /// </summary>
    public struct Vector3
    {
        public float x, y, z;
    }

    /// <summary>
    /// A rotation; the scripts only pass it on.
    /// </summary>
    public struct Quaternion
    {
    }

    /// <summary>
    /// A rectangle on the screen.
    /// </summary>
    public struct Rect
    {
        public float width, height;
    }

    /// <summary>
    /// Where an object stands.
    /// </summary>
    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    /// <summary>
    /// An object of the scene with its scripts.
    /// </summary>
    public class GameObject
    {
        /// <summary>The objects of the scene, in the order they were made; a host clears it.</summary>
        public static readonly List<GameObject> Scene = new List<GameObject>();

        public readonly List<MonoBehaviour> Components = new List<MonoBehaviour>();
        public readonly Transform transform = new Transform();
        public string name;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            Scene.Add(this);
        }

        public static GameObject Find(string name)
        {
            return Scene.Find(o => o.activeSelf && o.name == name);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T script = new T();
            script.gameObject = this;
            Components.Add(script);
            return script;
        }

        public T GetComponent<T>() where T : MonoBehaviour
        {
            return (T)Components.Find(c => c is T);
        }

        /// <summary>
        /// Calls the named method, with the value if it takes one, on each script of the object,
        /// as a UI button does.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour script in Components)
            {
                script.Call(methodName, value);
            }
        }
    }

    /// <summary>
    /// A script on a GameObject.
    /// </summary>
    public class MonoBehaviour
    {
        public GameObject gameObject;
        private bool started;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        internal void Call(string methodName, object value)
        {
            MethodInfo method = GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }

        /// <summary>
        /// Makes "NAME(Clone)" at the given place, with copies of the original's scripts.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (MonoBehaviour script in original.Components)
            {
                MonoBehaviour clone = (MonoBehaviour)script.MemberwiseClone();
                clone.gameObject = copy;
                clone.started = false;
                copy.Components.Add(clone);
            }
            return copy;
        }

        /// <summary>
        /// Runs one frame: Start once on each new script of each active object, then Update on
        /// each; a key given is down in this frame only.
        /// </summary>
        public static void RunFrame(KeyCode? key = null)
        {
            Input.keyDown = key;
            List<GameObject> active = GameObject.Scene.FindAll(o => o.activeSelf);
            foreach (GameObject o in active)
            {
                foreach (MonoBehaviour script in o.Components.FindAll(s => !s.started))
                {
                    script.started = true;
                    script.Call("Start", null);
                }
            }
            foreach (GameObject o in active)
            {
                o.SendMessage("Update");
            }
            Input.keyDown = null;
        }
    }

    /// <summary>
    /// The keys a host can press.
    /// </summary>
    public enum KeyCode
    {
        Space
    }

    /// <summary>
    /// The keys pressed in this frame.
    /// </summary>
    public static class Input
    {
        internal static KeyCode? keyDown;

        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }
    }

    /// <summary>
    /// Where the game keeps its files; the host sets the path.
    /// </summary>
    public static class Application
    {
        public static string persistentDataPath;
    }

    /// <summary>
    /// Random numbers for the scripts.
    /// </summary>
    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>
        /// An integer from min up to, but not including, max.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}

namespace UnityEngine.UI
{
}
