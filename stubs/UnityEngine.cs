// A plain stand-in for the Unity engine, which does not run here: only what the scripts in src/ use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up => new Vector3(0, 1, 0);

        public Vector3 normalized
        {
            get
            {
                float magnitude = MathF.Sqrt(x * x + y * y + z * z);
                return magnitude > 0f ? new Vector3(x / magnitude, y / magnitude, z / magnitude) : new Vector3();
            }
        }

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public enum KeyCode { E }

    public enum ForceMode { VelocityChange }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type) { }
    }

    public static class Mathf
    {
        public static float MoveTowards(float current, float target, float maxDelta)
        {
            return MathF.Abs(target - current) <= maxDelta ? target : current + MathF.Sign(target - current) * maxDelta;
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Input
    {
        public static HashSet<KeyCode> keysDown = new();
        public static HashSet<string> buttonsHeld = new();

        /// <summary>
        /// A key stays down here until keysDown is cleared, unlike Unity, where GetKeyDown is true
        /// only in the frame the key was pressed.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
        public static bool GetButton(string buttonName) => buttonsHeld.Contains(buttonName);
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        /// <summary>
        /// The mode is ignored and velocity changes at once, whereas Unity applies forces during
        /// its next physics step.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity += force;
        }
    }

    public class GameObject
    {
        private readonly List<Component> components = new();

        /// <summary>
        /// Only OnEnable is called here, unlike Unity, which also calls Awake and adds components
        /// named by RequireComponent.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Call(component, "OnEnable");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName)
        {
            foreach (Component component in components)
            {
                Call(component, methodName);
            }
        }

        private static void Call(Component component, string methodName)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }
}
