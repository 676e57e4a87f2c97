// Stand-in for Unity's built-in components and assets: only the members that src/ and the host call.
// Nothing is drawn; these hold the state a renderer or the physics engine would read.
using System;

namespace UnityEngine
{
    public enum ForceMode { Force, Impulse, VelocityChange }

    public class Rigidbody : Component
    {
        public float mass = 1;
        public float drag;
        public bool useGravity = true;
        public bool freezeRotation;
        public Vector3 velocity;
        public Vector3 angularVelocity;

        internal Vector3 velocityChange, angularChange;

        /// <summary>Goes into velocity at the next physics step: Force over one step, Impulse at once, both over mass.</summary>
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) => velocityChange += Change(force, mode);

        public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) => angularChange += Change(torque, mode);

        Vector3 Change(Vector3 force, ForceMode mode) => mode switch
        {
            ForceMode.Force => force / mass * Time.deltaTime,
            ForceMode.Impulse => force / mass,
            _ => force,
        };
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material
    {
        public Color color = new Color(1, 1, 1, 1);
        public Texture mainTexture;

        public override string ToString() => "(color=" + color + ", mainTexture=" + (mainTexture?.name ?? "null") + ")";
    }

    /// <summary>Blank: its name says which art it stands for.</summary>
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Camera : Behaviour
    {
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public Vector2 pixelOffset;
    }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }

        public GameObject gameObject { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenuAttribute : Attribute
    {
        public AddComponentMenuAttribute(string menuName) { }
    }
}
