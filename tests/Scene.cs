// The one helper the tests share: a fresh scene for each test, objects built in code as a level's scene holds
// them, prefabs whose clones are seen, and frames played.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Records its object when Start runs, so a clone is counted only after the frame that starts it.
/// </summary>
public class Seen : MonoBehaviour
{
    public static readonly List<GameObject> made = new List<GameObject>();
    void Start() => made.Add(gameObject);
}

/// <summary>
/// Tests share the static Engine and static fields, so parallel runs are turned off. xUnit builds a
/// new instance for each test, and this constructor resets the shared state.
/// </summary>
public abstract class Scene
{
    protected Scene()
    {
        Engine.Reset();
        Seen.made.Clear();
    }

    protected static GameObject Go(string name, float x = 0, float y = 0, float z = 0)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    protected static T Add<T>(string name, float x = 0, float y = 0, float z = 0) where T : Component, new() =>
        Go(name, x, y, z).AddComponent<T>();

    /// <summary>
    /// This is for script types known only at run time, such as types passed in through InlineData.
    /// It calls the generic AddComponent.
    /// </summary>
    protected static MonoBehaviour Add(System.Type script, string name, float x = 0, float y = 0, float z = 0) =>
        (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(Go(name, x, y, z), null);

    protected static Slider Bar(float value)
    {
        var s = Add<Slider>("slider");
        s.value = value;
        return s;
    }

    // The hero's life and energy, shown on their sliders.
    protected static VidaEner Stats()
    {
        var v = Add<VidaEner>("VidaEner");
        v.sVida = Bar(100);
        v.sEnergia = Bar(100);
        return v;
    }

    // An original for Instantiate, out of the scene; its clones are counted once they start.
    protected static GameObject Prefab(string name)
    {
        var go = new GameObject(name);
        go.AddComponent<Seen>();
        Engine.Prefab(go);
        return go;
    }

    protected static int Made(string name) => Seen.made.Count(g => g.name == name);

    protected static void Play(float seconds, float step = 0.02f)
    {
        // The frame count is rounded so float division cannot drop a frame. For example, 0.76 s at
        // 0.02 gives 38 frames.
        for (int i = 0; i < System.Math.Round(seconds / step); i++) Engine.Frame(step);
    }

    // An object of that name touches the target for a frame, then is gone.
    protected static void Hit(GameObject target, string name, string tag = "Untagged")
    {
        var go = Go(name);
        go.tag = tag;
        go.transform.position = target.transform.position;
        go.AddComponent<BoxCollider>();
        // The visitor stays one frame to touch the target. After it is destroyed, one more frame
        // lets its leaving take effect.
        Play(0.02f);
        Object.Destroy(go);
        Play(0.02f);
    }

    protected static void Tap(KeyCode key)
    {
        // The key is down for one frame, then up for two, so the release is seen and its effects
        // settle.
        Hold(key, 0.02f);
        Play(0.04f);
    }

    protected static void Hold(KeyCode key, float seconds)
    {
        Input.Press(key);
        Play(seconds);
        Input.Release(key);
    }
}
