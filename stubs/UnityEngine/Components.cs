// Stands in for the Unity engine (UnityEngine): the built-in components and GUI that the scripts
// use. Nothing is drawn; each keeps the values that the scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

        /// <summary>
        /// The inset placed at the object's position in viewport units, in bottom-left screen pixels,
        /// whether the texture is enabled or not.
        /// </summary>
        public Rect GetScreenRect()
        {
            Vector3 p = transform.position;
            return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
        }

        public bool HitTest(Vector3 screenPosition)
        {
            return GetScreenRect().Contains(screenPosition);
        }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Material
    {
        internal readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string propertyName, float value)
        {
            floats[propertyName] = value;
        }

        public float GetFloat(string propertyName)
        {
            float value;
            return floats.TryGetValue(propertyName, out value) ? value : 0;
        }
    }

    public class Renderer : Component
    {
        Material shared;

        public Material material { get { return shared ?? (shared = new Material()); } }
    }

    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public Vector3 velocity;

        /// <summary>
        /// A force in the body's own axes, on a mass of 1, over one fixed step.
        /// </summary>
        public void AddRelativeForce(Vector3 force)
        {
            velocity += transform.TransformDirection(force) * Engine.fixedStep;
        }

        /// <summary>
        /// There is no physics world here: no gravity and no collisions, only the velocity.
        /// </summary>
        internal void Step()
        {
            transform.position += velocity * Engine.fixedStep;
        }
    }

    public class WheelCollider : Component
    {
        public float motorTorque;
    }

    public class Light : Behaviour
    {
    }

    public class Camera : Behaviour
    {
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public static class GUI
    {
        /// <summary>
        /// The labels of the last frame's OnGUI calls.
        /// </summary>
        internal static readonly List<string> labels = new List<string>();

        public static void Label(Rect position, string text, GUIStyle style)
        {
            labels.Add(text);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenuAttribute : Attribute
    {
        public AddComponentMenuAttribute(string menuName) { }
    }
}
