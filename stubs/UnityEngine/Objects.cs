// Stand-in for Unity's object model: objects, components, behaviours and transforms, with only the
// members that src/ and the host call. The engine's frame and message rules are in Engine.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name = "";

        internal bool destroyed;

        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

        /// <summary>The object goes at the end of the frame; a GameObject takes its attached children along.</summary>
        public static void DestroyObject(Object obj) => Engine.pendingDestroy.Add(obj);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform => GetComponent<Transform>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Renderer renderer => GetComponent<Renderer>();
        public Camera camera => GetComponent<Camera>();
        public GUITexture guiTexture => GetComponent<GUITexture>();
        public GUIText guiText => GetComponent<GUIText>();

        public T AddComponent<T>() where T : Component => AddComponent<T>(null);

        /// <summary>As a scene sets a script's inspector fields: setup runs before Awake.</summary>
        public T AddComponent<T>(Action<T> setup) where T : Component
        {
            var component = Activator.CreateInstance<T>();
            component.gameObject = this;
            components.Add(component);
            setup?.Invoke(component);
            // Awake runs here even when the GameObject is inactive, whereas Unity holds back Awake
            // of a component added to an inactive GameObject until it is activated.
            if (component is MonoBehaviour) Engine.Call(component, "Awake");
            return component;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public Component[] GetComponents(Type type) => components.Where(type.IsInstanceOfType).ToArray();

        /// <summary>The first active object of that name, or null.</summary>
        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(o => o.active && o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;
        public Rigidbody rigidbody => gameObject.rigidbody;
        public Renderer renderer => gameObject.renderer;
        public Camera camera => gameObject.camera;
        public GUITexture guiTexture => gameObject.guiTexture;
        public GUIText guiText => gameObject.guiText;

        /// <summary>Reads and sets the GameObject's active state, as Unity 4 did.</summary>
        public bool active { get => gameObject.active; set => gameObject.active = value; }

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// print writes to standard output here, whereas Unity's print goes to its Debug log.
        /// </summary>
        public static void print(object message) => Console.WriteLine(message);

        public void Invoke(string methodName, float time) =>
            Engine.invokes.Add((this, methodName, Engine.time + time));
    }

    public class Transform : Component
    {
        Transform parentTransform;

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get => parentTransform;
            set
            {
                // The world position and rotation stay as they are.
                Vector3 worldPosition = position;
                Quaternion worldRotation = rotation;
                // Only world position and rotation are kept; localScale is left unchanged, whereas
                // Unity also adjusts the local scale to keep the world scale.
                parentTransform = value;
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        public Vector3 position
        {
            // Only the direct parent's localScale is applied to the offset, so the scales of
            // further ancestors are ignored, whereas Unity applies the whole chain's scale.
            get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * Scale(localPosition, parentTransform.localScale);
            set => localPosition = parentTransform == null ? value : Unscale(parentTransform.rotation.inverse * (value - parentTransform.position), parentTransform.localScale);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : parentTransform.rotation.inverse * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }

        public Vector3 right => rotation * Vector3.right;
        public Vector3 forward => rotation * Vector3.forward;

        /// <summary>Moves along the transform's own axes.</summary>
        public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);

        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);

        public void DetachChildren()
        {
            foreach (var child in Engine.objects.Select(o => o.transform).Where(t => t.parentTransform == this).ToList())
                child.parent = null;
        }

        static Vector3 Scale(Vector3 v, Vector3 s) => new Vector3(v.x * s.x, v.y * s.y, v.z * s.z);
        static Vector3 Unscale(Vector3 v, Vector3 s) => new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
    }
}
