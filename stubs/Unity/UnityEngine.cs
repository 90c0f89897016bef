// Stand-in for Unity's UnityEngine core (objects, components, the scene's game objects): only the
// members that the game's scripts call. Unity itself is the host and is not rebuilt here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Only an empty object named with "(Clone)" is made here, with no components or children
        /// copied, unlike Unity, which clones the whole original.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.transform.SetParent(parent);
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // No check for an inactive object here; Unity refuses to start a coroutine on one and
            // logs an error.
            Coroutine coroutine = new Coroutine(this, routine);
            coroutine.Step();
            if (!coroutine.done)
            {
                PlayerLoop.coroutines.Add(coroutine);
            }
            return coroutine;
        }

        /// <summary>Calls a Unity message (Awake, Start, Update, ...) if the script declares it.</summary>
        internal void Send(string message)
        {
            for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public
                    | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    try
                    {
                        method.Invoke(this, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        Debug.LogException(e.InnerException);
                    }
                    return;
                }
            }
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public GameObject(string name) : this(name, true)
        {
        }

        /// <summary>An object outside the scene (a loaded asset) is not found, updated or cleared.</summary>
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            activeSelf = true;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            if (inScene)
            {
                PlayerLoop.objects.Add(this);
            }
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get; private set; }

        internal bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        internal IEnumerable<MonoBehaviour> behaviours
        {
            get
            {
                foreach (Component component in components.ToArray())
                {
                    if (component is MonoBehaviour behaviour)
                    {
                        yield return behaviour;
                    }
                }
            }
        }

        /// <summary>Finds an active object by name, or by an "A/B" path of names up its parents.</summary>
        public static GameObject Find(string name)
        {
            string[] parts = name.Split('/');
            foreach (GameObject gameObject in PlayerLoop.objects)
            {
                if (!gameObject.activeInHierarchy)
                {
                    continue;
                }
                Transform transform = gameObject.transform;
                int i = parts.Length - 1;
                while (i >= 0 && transform != null && transform.name == parts[i])
                {
                    transform = transform.parent;
                    i--;
                }
                if (i < 0)
                {
                    return gameObject;
                }
            }
            return null;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        /// <summary>Adds the component, then calls its Awake, and OnEnable while the object is active.</summary>
        public T AddComponent<T>() where T : Component
        {
            T component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                // Awake runs here even on an inactive object; Unity defers it until the object
                // first becomes active.
                behaviour.Send("Awake");
                if (activeInHierarchy)
                {
                    behaviour.Send("OnEnable");
                }
            }
            return component;
        }

        /// <summary>Deactivating calls OnDisable and stops the object's coroutines; activating calls OnEnable.</summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value)
            {
                return;
            }
            activeSelf = value;
            // Only this object's own behaviours get OnEnable/OnDisable and lose their coroutines
            // here; Unity also reaches the active children below it.
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!value)
                {
                    PlayerLoop.coroutines.RemoveAll(c => c.owner == behaviour);
                }
                if (behaviour.enabled)
                {
                    behaviour.Send(value ? "OnEnable" : "OnDisable");
                }
            }
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        /// <summary>
        /// A stored value here, not tied to the parent: moving a parent leaves its children where
        /// they were, unlike Unity.
        /// </summary>
        public Vector3 position { get; set; }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform parent)
        {
            if (this.parent != null)
            {
                this.parent.children.Remove(this);
            }
            this.parent = parent;
            if (parent != null)
            {
                parent.children.Add(this);
            }
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Camera : Behaviour { }
    public class Animator : Behaviour { }
    public class Animation : Behaviour { }
    public class SpriteRenderer : Component { }
    public class TextMesh : Component { }
    public class Shader : Object { }

    public class Material : Object
    {
        /// <summary>
        /// The shader is dropped here, unlike Unity, where the new material uses it.
        /// </summary>
        public Material(Shader shader)
        {
        }
    }

    public class AudioClip : Object { }

    /// <summary>There is no sound device here: playing a clip logs its name.</summary>
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Debug.Log("AudioSource.PlayOneShot " + clip.name);
        }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class SerializeField : Attribute { }
    public class ExecuteInEditMode : Attribute { }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }

    public class AndroidJavaObject { }
    public class AndroidJavaClass : AndroidJavaObject { }
}
