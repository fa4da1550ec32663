// Stand-in for the Unity engine, which is not rebuilt here: only the members that the game
// classes, the iTween stand-in and the example host use. The host plays the engine's part: it
// sets Input and Time and sends the engine's messages with GameObject.SendMessage.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Removes the component at once and accepts only components, whereas Unity's Destroy
        /// defers removal to the end of the frame and also takes GameObjects.
        /// </summary>
        public static void Destroy(Object component)
        {
            Component c = (Component)component;
            c.gameObject.components.Remove(c);
        }
    }

    public class GameObject : Object
    {
        public string name;
        public Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the named method, public or private, on each component that has one.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
            {
                MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m != null)
                    m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform
    {
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        /// <summary>
        /// Adds the force straight to velocity, while Unity's physics scales it by mass and time
        /// step.
        /// </summary>
        public void AddForce(Vector2 force)
        {
            velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
        }
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
    }

    public static class Time
    {
        public static float deltaTime;
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}
