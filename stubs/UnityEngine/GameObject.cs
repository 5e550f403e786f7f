// Stand-in for the Unity engine, not the engine itself: scene objects, components and positions,
// with only the members the scripts and the example call.
namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public readonly Transform transform = new Transform();
        readonly List<Component> components = new List<Component>();
        bool active = true;

        /// <summary>
        /// A new object is active and belongs to the scene at once, as in Unity.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        /// <summary>
        /// The object's first component of type T, or null where it has none.
        /// </summary>
        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// The first active object of the scene with this name, or null; inactive ones are not
        /// found, as in Unity.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.active && o.name == name);
        }
    }

    public class Component
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Calls the named method of this script, private ones too, once that much game time has
        /// passed.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(this, methodName, time);
        }
    }

    public class Transform
    {
        public Vector3 localPosition;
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

        public override string ToString()
        {
            return FormattableString.Invariant($"({x}, {y}, {z})");
        }
    }
}
