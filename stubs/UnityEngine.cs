// A stand-in for the Unity engine, which is not rebuilt: only the members that the game calls (Text is in
// UnityEngine.UI.cs). Engine does the engine's part of a frame and the scene loader's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 zero => new Vector3(0, 0, 0);
}

public struct Quaternion
{
    /// <summary>
    /// Left at the all-zero default here, unlike Unity's identity of (0, 0, 0, 1).
    /// </summary>
    public static readonly Quaternion identity;
}

public static class Time
{
    public static float deltaTime;
}

public static class Random
{
    private static readonly System.Random random = new System.Random();

    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);

    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Mathf
{
    public const float PI = MathF.PI;
    public static float Sin(float f) => MathF.Sin(f);
    public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
    public static int FloorToInt(float f) => (int)MathF.Floor(f);
    public static int CeilToInt(float f) => (int)MathF.Ceiling(f);
}

public class Object
{
    public string name;

    /// <summary>
    /// Unlike Unity's, which copies the whole hierarchy and takes position and rotation in world
    /// space, this stub ignores rotation, sets position as the local position under parent and
    /// copies no child objects, only the behaviours.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
    {
        var copy = new GameObject(original.name);
        copy.transform.parent = parent;
        copy.transform.localPosition = position;
        foreach (var behaviour in original.behaviours)
        {
            var clone = (MonoBehaviour)behaviour.MemberwiseClone();
            clone.awoken = clone.started = false;
            copy.Attach(clone);
        }
        return copy;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class Transform : Component
{
    public Transform parent;
    public Vector3 localPosition, localEulerAngles, localScale = new Vector3(1, 1, 1);
}

public class GameObject : Object
{
    public readonly Transform transform;
    public bool activeSelf { get; private set; } = true;
    internal readonly List<MonoBehaviour> behaviours = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        Engine.objects.Add(this);
    }

    public T AddComponent<T>() where T : MonoBehaviour, new() => (T)Attach(new T());

    internal MonoBehaviour Attach(MonoBehaviour behaviour)
    {
        behaviour.gameObject = this;
        behaviours.Add(behaviour);
        if (activeSelf) { behaviour.Activate(); }
        return behaviour;
    }

    /// <summary>
    /// Only the object's own flag counts here, and Frame checks only activeSelf: a child of an
    /// inactive object still gets Update, unlike Unity.
    /// </summary>
    public void SetActive(bool value)
    {
        if (value == activeSelf) { return; }
        activeSelf = value;
        foreach (var behaviour in behaviours.ToArray())
        {
            if (value) { behaviour.Activate(); }
            else if (behaviour.enabled) { behaviour.Send("OnDisable"); }
        }
    }
}

public class MonoBehaviour : Component
{
    private bool isEnabled = true;
    internal bool awoken, started;

    public bool enabled
    {
        get => isEnabled;
        set
        {
            if (value == isEnabled) { return; }
            isEnabled = value;
            if (gameObject.activeSelf) { Send(value ? "OnEnable" : "OnDisable"); }
        }
    }

    internal void Activate()
    {
        if (!awoken) { awoken = true; Send("Awake"); }
        if (isEnabled) { Send("OnEnable"); }
    }

    internal void Frame()
    {
        if (!isEnabled || !gameObject.activeSelf) { return; }
        if (!started) { started = true; Send("Start"); }
        Send("Update");
    }

    internal void Send(string message) =>
        GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}

public static class Engine
{
    public static readonly List<GameObject> objects = new();

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        foreach (var behaviour in objects.ToArray().SelectMany(gameObject => gameObject.behaviours.ToArray()))
        {
            behaviour.Frame();
        }
    }

    public static void Set(MonoBehaviour behaviour, string field, object value) =>
        behaviour.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(behaviour, value);

    public static T Load<T>(string name, params (string field, object value)[] fields) where T : MonoBehaviour, new()
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(false);
        var behaviour = gameObject.AddComponent<T>();
        foreach (var (field, value) in fields) { Set(behaviour, field, value); }
        gameObject.SetActive(true);
        return behaviour;
    }
}
