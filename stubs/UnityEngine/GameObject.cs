// Stand-in for the Unity engine: an object of the scene, holding components and a transform.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();

        public int layer;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; }
        public Transform transform { get; private set; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            activeSelf = true;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Host.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// On an active object the component wakes at once; else when the object first becomes active.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (activeInHierarchy)
            {
                component.Wake();
            }
            return component;
        }

        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            activeSelf = value;
            if (wasActive != activeInHierarchy)
            {
                ChangeActive(value);
            }
        }

        private void ChangeActive(bool active)
        {
            foreach (Component c in components.ToArray())
            {
                if (active)
                {
                    c.Wake();
                }
                else if (c.awoken && (!(c is Behaviour) || ((Behaviour)c).enabled))
                {
                    c.Call("OnDisable");
                }
            }
            foreach (Transform child in transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    child.gameObject.ChangeActive(active);
                }
            }
        }

        /// <summary>
        /// Calls the named method on every component that has one, as the engine sends its messages.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
            {
                c.Call(methodName, value);
            }
        }
    }
}
