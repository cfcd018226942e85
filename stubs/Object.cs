// A stand-in for the Unity engine: the base classes of the scene's objects and scripts, doing
// their plain work so that the project's scripts build and run without the engine.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// A copy of the original's whole GameObject, each component copied, placed in the scene at
        /// that position; returns the copy of what was given.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Component part = original as Component;
            GameObject source = part != null ? part.gameObject : (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Component[] parts = source.GetComponents<Component>();
            foreach (Component c in parts.Skip(1))
                copy.Add(c.CopyFor(copy));
            return part == null ? copy : copy.GetComponents<Component>()[Array.IndexOf(parts, part)];
        }

        public static Object[] FindObjectsOfType(Type type) =>
            GameObject.scene.Concat<Object>(GameObject.scene.SelectMany(o => o.GetComponents<Component>())).Where(type.IsInstanceOfType).ToArray();

        internal Object Copy() => (Object)MemberwiseClone();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Renderer renderer => GetComponent<Renderer>();
        public Camera camera => GetComponent<Camera>();
        public Animation animation => GetComponent<Animation>();
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal virtual Component CopyFor(GameObject owner)
        {
            Component copy = (Component)Copy();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override Component CopyFor(GameObject owner)
        {
            MonoBehaviour copy = (MonoBehaviour)base.CopyFor(owner);
            copy.started = false;
            return copy;
        }

        /// <summary>
        /// Calls this script's method of that name, private ones too, as the engine reaches its
        /// callbacks and messages, each argument converted to the parameter's type; false where the
        /// script has no such method. What the method throws is thrown as it is.
        /// </summary>
        internal bool Call(string method, object[] args)
        {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null)
                return false;
            ParameterInfo[] ps = m.GetParameters();
            object[] values = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                values[i] = Convert.ChangeType(args[i], ps[i].ParameterType, CultureInfo.InvariantCulture);
            try
            {
                m.Invoke(this, values);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return true;
        }
    }
}
