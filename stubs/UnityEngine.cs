// Stand-in for the Unity engine, written from what src/ calls: no rendering, physics, raycasts or
// devices. Host.Engine (Host.cs) does the engine's loop, input and physics messages and scene loading.
using System;
using System.Collections.Generic;
using System.Linq;
using Host;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;
        public static void Destroy(Object obj) => Engine.destroyQueue.Add(obj);
        public static T FindObjectOfType<T>() where T : Component =>
            Engine.objects.Where(g => g.activeSelf).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c is not null);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        internal readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        /// <summary>
        /// Only this object's own enabled behaviours get OnEnable or OnDisable. Unlike Unity, where
        /// deactivating a parent also makes its children inactive in the hierarchy, children added
        /// by SetParent are untouched here.
        /// </summary>
        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            foreach (var b in components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
                Engine.Call(b, value ? "OnEnable" : "OnDisable");
        }

        public T AddComponent<T>() where T : Component, new() => Engine.Attach(this, new T());
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool on = true;
        public bool enabled
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                if (gameObject.activeSelf && this is MonoBehaviour b) Engine.Call(b, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));
        public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.target == this && i.method == methodName);
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new();
        public Vector3 position { get; set; }
        public Vector3 eulerAngles { get; private set; }
        /// <summary>
        /// Adds the child to the parent's list and nothing more. Unlike Unity, the child is not
        /// removed from an earlier parent and keeps no reference to its parent.
        /// </summary>
        public void SetParent(Transform parent) => parent.children.Add(this);
        public Transform GetChild(int index) => children[index];
        /// <summary>
        /// Angles are summed as given, so they can go negative or past 360; Unity keeps eulerAngles
        /// within 0 to 360.
        /// </summary>
        public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z);
    }

    public record struct Vector2(float x, float y)
    {
        public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            var d = b - a;
            return a + new Vector3(d.x * t, d.y * t, d.z * t);
        }
    }

    public record struct Color(float r, float g, float b, float a);

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
            Engine.Log.Add(message?.ToString());
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class Camera : Behaviour
    {
        /// <summary>
        /// A fixed default in this stub; Unity computes the aspect from the screen unless a script
        /// sets it.
        /// </summary>
        public float aspect = 16f / 9f;
        /// <summary>
        /// Finds any camera on an active object; unlike Unity, it does not require the MainCamera
        /// tag.
        /// </summary>
        public static Camera main => FindObjectOfType<Camera>();

        // A plain mapping: 100 screen pixels a world unit from the camera's position, z the depth from it.
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var d = p - transform.position;
            return new Vector3(d.x * 100, d.y * 100, d.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 s) => transform.position + new Vector3(s.x / 100, s.y / 100, s.z);
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public void PlayOneShot(AudioClip clip) => Debug.Log("PlayOneShot " + clip?.name);
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Color color = new(1, 1, 1, 1);
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
    }

    public class Collider : Behaviour { }

    public class BoxCollider : Collider { }

    public class Collider2D : Behaviour { }

    public class Collision2D
    {
        public GameObject gameObject { get; }
        public Collision2D(GameObject other) => gameObject = other;
    }
}

namespace UnityEngine.Playables
{
    public enum PlayState { Paused, Playing }

    public class PlayableDirector : Behaviour
    {
        public PlayState state { get; private set; }
        /// <summary>
        /// Only the state changes. Unlike Unity, no timeline runs, and the director never stops on
        /// its own.
        /// </summary>
        public void Play() => state = PlayState.Playing;
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = new(1, 1, 1, 1);
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Unity builds PointerEventData from an EventSystem; this one takes no arguments and carries
    /// no data.
    /// </summary>
    public class PointerEventData { }

    public interface IDragHandler { void OnDrag(PointerEventData eventData); }

    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
    // src/ names this namespace and calls nothing in it.
    public static class SceneManager { }
}
