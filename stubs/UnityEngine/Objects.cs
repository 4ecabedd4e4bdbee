// A plain, headless stand-in for the Unity engine (not Unity itself): objects, components and the
// life-cycle calls the game's scripts rely on. Nothing is drawn or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        private string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj) { Host.DestroyLater(obj, 0f); }
        public static void Destroy(Object obj, float t) { Host.DestroyLater(obj, t); }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type)
        {
            return Host.ActiveObjects().SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c));
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Host.Clone(original); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = (T)Host.Clone(original);
            Transform t = copy is GameObject g ? g.transform : (copy as Component)?.transform;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        private bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (this is MonoBehaviour mb && owner != null && owner.activeInHierarchy && !Host.building)
                {
                    if (value) Host.Activate(mb); else Host.Call(mb, "OnDisable");
                }
            }
        }
        public bool isActiveAndEnabled { get { return isEnabled && owner != null && owner.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
        public void Invoke(string methodName, float time) { Host.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Host.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke(string methodName) { Host.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }
        public bool IsInvoking(string methodName) { return Host.invokes.Any(i => i.owner == this && i.method == methodName); }
        public static void print(object message) { Debug.Log(message); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf_ = true;
        internal bool isPlaceholder, isAsset;
        private Transform ownTransform;

        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            // Every object gets a RectTransform here, where Unity gives a plain GameObject a
            // Transform and uses a RectTransform only for UI objects.
            ownTransform = new RectTransform();
            ownTransform.owner = this;
            components.Add(ownTransform);
            if (!asset) Host.Register(this);
        }

        public Transform transform { get { return ownTransform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelf_; } }
        public bool activeInHierarchy
        {
            get { return activeSelf_ && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (activeSelf_ == value) return;
            bool was = activeInHierarchy;
            List<MonoBehaviour> before = was ? Host.Behaviours(this) : null;
            activeSelf_ = value;
            if (Host.building || isAsset) return;
            if (!was && activeInHierarchy)
                foreach (MonoBehaviour mb in Host.Behaviours(this)) Host.Activate(mb);
            else if (was && !activeInHierarchy)
                foreach (MonoBehaviour mb in before) Host.Deactivate(mb);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t) return t;
            // On a placeholder, a missing concrete component is added and returned, where Unity's
            // GetComponent returns null.
            if (isPlaceholder && typeof(Component).IsAssignableFrom(typeof(T)) && !typeof(T).IsAbstract)
                return (T)(object)AddComponent(typeof(T));
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            foreach (GameObject g in Host.Tree(this, false)) foreach (Component c in g.components) if (c is T t) return t;
            return isPlaceholder ? GetComponent<T>() : default(T);
        }
        public T[] GetComponentsInChildren<T>()
        {
            return Host.Tree(this, false).SelectMany(g => g.components).OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.owner = this;
            c.name = name;
            components.Add(c);
            if (isPlaceholder || Host.filling) Host.FillFields(c);
            if (c is MonoBehaviour mb && !Host.building && !isAsset && activeInHierarchy) Host.Activate(mb);
            return c;
        }

        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!activeInHierarchy) return;
            bool received = false;
            foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToList())
                received |= Host.CallWithValue(mb, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject g in Host.ActiveObjects())
            {
                // A name with a slash matches any object whose path ends with it, with the leading
                // slash dropped, so "/a/b" is not held to root objects as it is in Unity.
                if (name.Contains("/") ? Host.PathOf(g).EndsWith(name.TrimStart('/')) : g.name == name) return g;
            }
            return null;
        }
        /// <summary>
        /// A tag that matches no object, defined or not, gives null here, unlike Unity, which
        /// throws for a tag that is not defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) { return Host.ActiveObjects().FirstOrDefault(g => g.tag == tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.ActiveObjects().Where(g => g.tag == tag).ToArray(); }
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        private Vector3 eulers;

        /// <summary>
        /// Position and local position are two separate values here: setting one leaves the other
        /// as it is, and moving a parent moves no child, unlike Unity.
        /// </summary>
        public Vector3 position { get; set; }
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Quaternion rotation { get { return new Quaternion(eulers); } set { eulers = value.eulerAngles; } }
        public Vector3 eulerAngles { get { return eulers; } set { eulers = value; } }
        public Transform parent { get { return parentTransform; } }
        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
        public int childCount { get { return children.Count; } }

        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = current.children.FirstOrDefault(c => c.gameObject.name == part);
                if (next == null)
                {
                    if (!current.gameObject.isPlaceholder) return null;
                    // On a placeholder, a missing child is made on the spot, where Unity's Find
                    // returns null.
                    next = Host.Placeholder(part, current).transform;
                }
                current = next;
            }
            return current;
        }

        public int GetSiblingIndex() { return parentTransform == null ? 0 : parentTransform.children.IndexOf(this); }
        public void SetSiblingIndex(int index)
        {
            if (parentTransform == null) return;
            parentTransform.children.Remove(this);
            parentTransform.children.Insert(Math.Max(0, Math.Min(index, parentTransform.children.Count)), this);
        }
        public void SetParent(Transform newParent) { SetParent(newParent, true); }
        /// <summary>
        /// Positions stay as they are whatever worldPositionStays says, where Unity changes the
        /// local or the world position to suit the new parent.
        /// </summary>
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
        }
        public void Rotate(Vector3 angles) { eulers = eulers + angles; }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get; set; }
        public Vector2 anchorMin { get; set; }
    }

    public class ScriptableObject : Object { }

    public class TextAsset : Object
    {
        private readonly string content;
        public TextAsset() : this("") { }
        public TextAsset(string text) { content = text; }
        public string text { get { return content; } }
    }

    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { }

    public sealed class Canvas : Behaviour
    {
        public static void ForceUpdateCanvases() { }
    }

    public class AudioSource : Behaviour
    {
        private bool playing;
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        // Sounds have no length here: only a looping source stays playing.
        public bool isPlaying { get { return playing && loop; } }
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                GameObject tagged = GameObject.FindGameObjectWithTag("MainCamera");
                // With no object tagged MainCamera, any camera is returned, where Unity's
                // Camera.main gives null.
                return tagged != null ? tagged.GetComponent<Camera>() : (Camera)FindObjectOfType(typeof(Camera));
            }
        }
        public float aspect { get { return (float)Screen.width / Screen.height; } }
    }

    public class Light : Behaviour { public float intensity { get; set; } }
    public class Renderer : Component { public bool enabled { get; set; } = true; }
    public class MeshRenderer : Renderer { }

    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
