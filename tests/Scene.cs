using Host;
using UnityEngine;
using Xunit;

// The stand-in engine has one scene for the whole process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a clear scene.</summary>
public abstract class Scene
{
    protected Scene() => Engine.Clear();

    protected static GameObject Shown(string name = "object", string tag = "Untagged") => new(name) { tag = tag };

    protected static GameObject Hidden(string name = "object")
    {
        var go = new GameObject(name);
        go.SetActive(false);
        return go;
    }

    protected static T Add<T>(params (string, object)[] fields) where T : Component, new() =>
        Engine.Add<T>(Shown(typeof(T).Name), fields);
}
