// Host side of the Unity stand-in: what the engine loop, its physics and input, and the scene file
// do. It calls the scripts' private methods by name, as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Host
{
    public static class Engine
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<GameObject> objects = new();
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new();
        internal static readonly List<Object> destroyQueue = new();

        /// <summary>The lines Debug.Log and print wrote since the scene was cleared.</summary>
        public static readonly List<string> Log = new();

        public static void Clear()
        {
            objects.Clear();
            invokes.Clear();
            destroyQueue.Clear();
            Log.Clear();
            Time.time = Time.deltaTime = 0;
            AudioListener.volume = 1;
            Input.mousePosition = default;
        }

        /// <summary>Adds a component with its serialized fields set first, as a scene file does.</summary>
        public static T Add<T>(GameObject go, params (string field, object value)[] fields) where T : Component, new()
        {
            var component = new T();
            foreach (var (field, value) in fields) typeof(T).GetField(field, Members).SetValue(component, value);
            return Attach(go, component);
        }

        internal static T Attach<T>(GameObject go, T component) where T : Component
        {
            component.gameObject = go;
            go.components.Add(component);
            if (go.activeSelf && component is MonoBehaviour b) Call(b, "OnEnable");
            return component;
        }

        /// <summary>One frame: time, pending Starts, Updates, due Invokes, then end-of-frame Destroys.</summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds;
            Time.time += seconds;
            var live = objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in live.Where(b => !b.started && Live(b)))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var b in live.Where(b => b.started && Live(b))) Call(b, "Update");
            foreach (var due in invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(due);
                if (due.target && !Call(due.target, due.method))
                    Debug.Log($"Trying to Invoke method: {due.target.GetType().Name}.{due.method} couldn't be called.");
            }
            foreach (var o in destroyQueue)
            {
                o.destroyed = true;
                if (o is GameObject g)
                {
                    objects.Remove(g);
                    g.components.ForEach(c => c.destroyed = true);
                }
            }
            destroyQueue.Clear();
        }

        /// <summary>Steps frames of the given length for the given seconds.</summary>
        public static void Run(float seconds, float frame = 0.1f)
        {
            for (int i = (int)Math.Round(seconds / frame); i > 0; i--) Step(frame);
        }

        /// <summary>
        /// Sends an input or physics message to the object's enabled behaviours; a Collider, Collider2D
        /// or Collision2D argument is made of the other object.
        /// </summary>
        public static void Send(GameObject go, string message, GameObject other = null)
        {
            if (!go.activeSelf) return;
            foreach (var b in go.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList()) Call(b, message, other);
        }

        static bool Live(MonoBehaviour b) => b.enabled && b.gameObject.activeSelf && !b.destroyed;

        internal static bool Call(MonoBehaviour b, string name, GameObject other = null)
        {
            var method = b.GetType().GetMethod(name, Members);
            if (method == null) return false;
            var parameters = method.GetParameters();
            method.Invoke(b, parameters.Length == 0 ? null : new[] { Argument(parameters[0].ParameterType, other) });
            return true;
        }

        static object Argument(Type type, GameObject other) => type == typeof(Collision2D)
            ? new Collision2D(other)
            : other.components.FirstOrDefault(type.IsInstanceOfType) ?? Attach(other, (Component)Activator.CreateInstance(type));
    }
}
