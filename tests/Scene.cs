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

    /// <summary>
    /// Steps 0.1 s frames, the first of which runs Start, and checks each object is hidden 0.1 s
    /// before its time (seconds after Start, in order) and shown 0.1 s after it.
    /// </summary>
    protected static void ShowsAt(params (GameObject go, float at)[] shows)
    {
        foreach (var (go, at) in shows)
        {
            Engine.Run(at - Time.time);
            Assert.False(go.activeSelf, $"{go.name} shows before {at} s");
            Engine.Run(0.2f);
            Assert.True(go.activeSelf, $"{go.name} is hidden after {at} s");
        }
    }
}
