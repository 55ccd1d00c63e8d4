// Stand-in for Unity's GameObject, not Unity itself: it holds components, runs Awake when one is
// added, and calls a named method on them for SendMessage, as the engine's frame loop would.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        private static readonly List<GameObject> live = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            live.Add(this);
        }

        public static GameObject Find(string name)
        {
            return live.Find(found => found.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this, name = name };
            components.Add(component);
            Call(component, "Awake", new object[0]);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(component => component is T);
        }

        public void SendMessage(string methodName)
        {
            Send(methodName, new object[0]);
        }

        public void SendMessage(string methodName, object value)
        {
            Send(methodName, new[] { value });
        }

        private void Send(string methodName, object[] args)
        {
            foreach (Component component in components.ToArray())
            {
                Call(component, methodName, args);
            }
        }

        /// <summary>
        /// A component with no method of that name is skipped silently, unlike Unity, where
        /// SendMessage logs an error when there is no receiver.
        /// </summary>
        private static void Call(Component component, string methodName, object[] args)
        {
            MethodInfo method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null && component)
            {
                method.Invoke(component, args);
            }
        }

        /// <summary>
        /// Destruction happens at once here, whereas Unity's Destroy waits until the end of the
        /// frame.
        /// </summary>
        internal override void DestroyNow()
        {
            base.DestroyNow();
            live.Remove(this);
            foreach (Component component in components.ToArray())
            {
                component.DestroyNow();
            }
        }

        internal void Remove(Component component)
        {
            components.Remove(component);
        }
    }
}
