// A plain stand-in for the Unity engine, which these machines lack and which is not rebuilt here.
// It holds only the UnityEngine members that the game's scripts, the start and the tests use. There
// is no frame loop and no physics: the start and the tests call Update and OnTriggerEnter themselves.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public Vector3 normalized
        {
            get
            {
                float length = MathF.Sqrt(x * x + y * y + z * z);
                return new Vector3(x / length, y / length, z / length);
            }
        }

        public override string ToString() => $"({x}, {y}, {z})";
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class GameObject
    {
        // The objects of the loaded scene, which Find looks through.
        internal static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();

        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() where T : Component => (T)components.Find(component => component is T);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            // As in Unity, the new component's Awake runs at once.
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }

        // Only active objects are found, as in Unity.
        public static GameObject Find(string name) => scene.Find(gameObject => gameObject.activeSelf && gameObject.name == name);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        public Vector3 position;

        // The way the object faces: along z until it is turned, as in Unity.
        public Vector3 forward { get; private set; } = new Vector3(0, 0, 1);

        public void LookAt(Transform target) => forward = (target.position - position).normalized;
    }

    public class Collider : Component
    {
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Starts an empty scene: the objects of the last one are gone.
        public static void LoadScene(string sceneName) => GameObject.scene.Clear();
    }
}

namespace UnityEngine.UI
{
    // Here only so that the namespace exists for the scripts' using directives.
    public class Text : MonoBehaviour
    {
    }
}
