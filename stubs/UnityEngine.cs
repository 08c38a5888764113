// Stand-in for Unity's engine: what the player script and the host call.
global using Vector2 = System.Numerics.Vector2;
global using Vector3 = System.Numerics.Vector3;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }

public class RequireComponent : Attribute
{
    public RequireComponent(Type type) { }
}

public enum RigidbodyInterpolation { Interpolate }

public static class Vectors
{
    extension(Vector2 v)
    {
        public float x => v.X;
        public float y => v.Y;
    }

    extension(Vector3 v)
    {
        public float magnitude => v.Length();
        public Vector3 normalized => v == Vector3.Zero ? v : Vector3.Normalize(v);
    }
}

// The keyboard: an axis is the environment variable of its name.
public static class Input
{
    public static float GetAxis(string name) => float.TryParse(Environment.GetEnvironmentVariable(name), out float value) ? value : 0f;
}

public class Transform
{
    /// <summary>
    /// Returns direction unchanged; Unity rotates it from local to world space.
    /// </summary>
    public Vector3 TransformDirection(Vector3 direction) => direction;
}

public class Component
{
    public GameObject gameObject;
    public Transform transform = new();

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Camera : Component
{
    public bool enabled = true;
}

// Unit mass, no gravity, one fixed step of 0.02 s.
public class Rigidbody : Component
{
    public RigidbodyInterpolation interpolation;
    public Vector3 velocity;

    public void AddForce(Vector3 force) => velocity += force * 0.02f;
}

public class GameObject
{
    List<Component> components = new();

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        return component;
    }

    /// <summary>
    /// A name no component has is skipped silently; Unity by default logs an error for a missing
    /// receiver.
    /// </summary>
    public void SendMessage(string methodName)
    {
        foreach (Component component in components)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }
}
