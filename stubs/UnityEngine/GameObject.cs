// Stand-in for Unity's engine: the members that the game's scripts and the start call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        private static readonly List<GameObject> Live = new List<GameObject>();
        private readonly List<Component> Components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = Attach(new Transform());
            Live.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; }

        public void SetActive(bool value)
        {
            // This stub only flips the flag, unlike Unity, where activating or deactivating runs
            // Awake, OnEnable or OnDisable as needed.
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return Components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the new component's Awake, as Unity does.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = Attach(new T());
            // Awake runs here even on an inactive object, unlike Unity, which waits until the
            // object is active.
            Call(component, "Awake");
            return component;
        }

        public static GameObject Find(string name)
        {
            return Live.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        /// <summary>
        /// Calls the named method, with no arguments, on each of the object's MonoBehaviours that has it.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour behaviour in Components.OfType<MonoBehaviour>().ToList())
            {
                Call(behaviour, methodName);
            }
        }

        protected override void OnDestroyed()
        {
            Live.Remove(this);
            SendMessage("OnDestroy");
            for (int i = 0; i < transform.childCount; i++)
            {
                Destroy(transform.GetChild(i).gameObject);
            }
        }

        private T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            Components.Add(component);
            return component;
        }

        private static void Call(Component component, string methodName)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
