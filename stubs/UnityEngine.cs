// A plain stand-in for the Unity engine, which is not to be had here: only the members that the
// scripts, the example and the tests call. No rendering, animation or physics beyond forces
// changing velocity; example/Program.cs plays the engine's loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2})");
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
}

public static class Mathf
{
    public static float Abs(float f) => Math.Abs(f);
    public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Input
{
    static string[] down = { };

    // The stand-in's own: this frame's keys.
    public static void SetKeysDown(string[] keys) => down = keys;
    public static bool GetKeyDown(string name) => down.Contains(name);

    // As in the engine's default input settings.
    public static bool GetButtonDown(string buttonName) => buttonName == "Jump" && GetKeyDown("space");
    /// <summary>
    /// Gives exactly -1, 0 or 1 from keys down this frame, whereas Unity smooths the keyboard axis
    /// and reads held keys.
    /// </summary>
    public static float GetAxis(string axisName) =>
        axisName == "Horizontal" ? (GetKeyDown("right") ? 1 : 0) - (GetKeyDown("left") ? 1 : 0) : 0;
}

public enum RigidbodyType2D { Dynamic, Kinematic }
public enum ForceMode2D { Force, Impulse }

public class Object
{
    public static T[] FindObjectsOfType<T>() => SceneManager.objects.SelectMany(o => o.components.OfType<T>()).ToArray();
}

public class GameObject : Object
{
    public string tag = "Untagged";
    internal readonly List<Component> components = new List<Component>();

    public GameObject(string name, params Type[] types)
    {
        foreach (var type in types.Prepend(typeof(Transform)))
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
        }
        SceneManager.objects.Add(this);
    }

    public Transform transform => GetComponent<Transform>();
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// A tag no object has gives null here even when the tag is undefined, where Unity throws.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => SceneManager.objects.FirstOrDefault(o => o.tag == tag);

    // Calls the method on each component, private or not.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var component in components) component.Call(methodName, value);
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public T GetComponentInParent<T>()
    {
        for (var t = transform; t != null; t = t.parent)
            if (t.GetComponent<T>() is T found) return found;
        return default;
    }

    internal void Call(string methodName, object value) =>
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?.Invoke(this, value == null ? null : new[] { value });
}

public class Transform : Component
{
    /// <summary>
    /// Setting a parent does not move children here; in Unity position is in world space and
    /// follows the parent.
    /// </summary>
    public Vector3 position, localScale = new Vector3(1, 1, 1);
    public Transform parent;
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    // The stand-in's clock is the frame: an invoked method runs when the next frame begins.
    public static Action later;
    /// <summary>
    /// The time is ignored; Unity waits that many seconds before the call.
    /// </summary>
    public void Invoke(string methodName, float time) => later += () => Call(methodName, null);
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public RigidbodyType2D bodyType;

    // Mass 1: an impulse adds the force to the velocity, a force adds it over one 0.02 s step.
    public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
    {
        var scale = mode == ForceMode2D.Impulse ? 1 : 0.02f;
        velocity = new Vector2(velocity.x + force.x * scale, velocity.y + force.y * scale);
    }
}

public class Animator : Behaviour
{
    readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
    public void SetFloat(string name, float value) => parameters[name] = value;
    public void SetBool(string name, bool value) => parameters[name] = value;
    public void SetTrigger(string name) => parameters[name] = true;
    public float GetFloat(string name) => parameters.TryGetValue(name, out var value) ? (float)value : 0;
    public bool GetBool(string name) => parameters.TryGetValue(name, out var value) && (bool)value;
}

public class AudioSource : Behaviour
{
    public AudioClip clip;
    public bool isPlaying;
    public void Play() => isPlaying = true;
}

public class AudioClip { public float length; }

public class Collider2D : Behaviour { }

public class SpriteRenderer : Behaviour { }

public class Collision2D { public GameObject gameObject; }
