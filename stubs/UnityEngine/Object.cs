// Stand-in for the Unity engine's object model (UnityEngine), which can't be had here: objects, components,
// behaviours and transforms, with only the members that the game's scripts call. The frames, prefabs and
// messages behind them are run by Engine (Engine.cs).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>Tests true while the object is alive, as the engine's objects do.</summary>
        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

        public static Object Instantiate(Object original) => Engine.Instantiate(original);

        public static void Destroy(Object obj) => Engine.Destroy(obj);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();

        public static GameObject Find(string name) => Engine.Find(name);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
                Engine.behaviours.Add(behaviour);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public void SendMessage(string methodName) => Engine.Send(this, methodName);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public GUITexture guiTexture => GetComponent<GUITexture>();
        public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>The component's visible state as text, for the host's screen; null when it has none.</summary>
        internal virtual string State => null;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// Returns nothing here, while Unity's StartCoroutine returns a Coroutine handle.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public static void print(object message) => Debug.Log(message);
    }

    public sealed class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        internal override string State => "at " + position + " scale " + localScale;

        /// <summary>
        /// Adds the offsets straight to position. Unity's Translate moves along the object's own
        /// axes by default, and this stub has no rotation.
        /// </summary>
        public void Translate(float x, float y, float z) => position = new Vector3(position.x + x, position.y + y, position.z + z);
    }
}
