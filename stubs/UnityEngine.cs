// A stand-in for the Unity engine: only what the scripts and the start use, doing real work.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine;

public class SerializeField : Attribute { }

public enum CursorLockMode { None, Locked }

public static class Cursor
{
    public static CursorLockMode lockState;
}

public static class Time
{
    /// <summary>
    /// Fixed at 0.02 seconds here, where Unity gives the real duration of the last frame.
    /// </summary>
    public static float deltaTime => 0.02f;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Mathf
{
    public const float Infinity = float.PositiveInfinity;
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Input
{
    public static float[] frame, last;
    static readonly string[] axes = { "Mouse X", "Mouse Y", "Horizontal", "Vertical" };
    public static float GetAxis(string axisName) => frame[Array.IndexOf(axes, axisName)];
    /// <summary>
    /// The button argument is ignored and the fifth input value is read for any button, unlike
    /// Unity.
    /// </summary>
    public static bool GetMouseButtonDown(int button) => frame[4] == 1 && last[4] != 1;
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static implicit operator N.Vector3(Vector3 v) => new(v.x, v.y, v.z);
    public static implicit operator Vector3(N.Vector3 v) => new(v.X, v.Y, v.Z);
}

public static class Quaternion
{
    public static N.Quaternion Euler(float x, float y, float z) =>
        N.Quaternion.CreateFromYawPitchRoll(float.DegreesToRadians(y), float.DegreesToRadians(x), float.DegreesToRadians(z));
}

public struct LayerMask
{
    public int value;
}

public struct RaycastHit
{
    public Collider collider;
}

public class GameObject
{
    public static List<GameObject> scene = new();
    public List<MonoBehaviour> components = new();
    public bool activeSelf = true;
    public int layer;
    public Transform transform;

    public GameObject()
    {
        scene.Add(this);
        transform = AddComponent<Transform>();
    }

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    /// <summary>
    /// Removes the object at once, where Unity destroys it after the current frame's updates.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
}

public class Transform : MonoBehaviour
{
    public Transform parent;
    public Vector3 localPosition;
    public N.Quaternion localRotation = N.Quaternion.Identity;
    public Vector3 position => parent == null ? localPosition : parent.position + (Vector3)N.Vector3.Transform(localPosition, parent.rotation);
    public N.Quaternion rotation => parent == null ? localRotation : parent.rotation * localRotation;
    public Vector3 forward => N.Vector3.Transform(N.Vector3.UnitZ, rotation);
    public Vector3 right => N.Vector3.Transform(N.Vector3.UnitX, rotation);
    public void Rotate(Vector3 eulers) => localRotation *= Quaternion.Euler(eulers.x, eulers.y, eulers.z);
}

public class CharacterController : MonoBehaviour
{
    /// <summary>
    /// Only adds the motion, with no collisions, unlike Unity's controller.
    /// </summary>
    public void Move(Vector3 motion) => transform.localPosition += motion;
}

public class Collider : MonoBehaviour
{
    public Vector3 size = new(1, 1, 1);
}

public static class Physics
{
    static IEnumerable<Collider> colliders => GameObject.scene.SelectMany(o => o.components.OfType<Collider>());

    static float Distance(N.Vector3 point, Collider box) =>
        N.Vector3.Max(N.Vector3.Abs(point - box.transform.position) - box.size * 0.5f, N.Vector3.Zero).Length();

    public static bool CheckSphere(Vector3 position, float radius, LayerMask layerMask) =>
        colliders.Any(c => (layerMask.value >> c.gameObject.layer & 1) == 1 && Distance(position, c) <= radius);

    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
    {
        hitInfo = default;
        // Samples the ray in 0.05 steps up to at most 100 units, where Unity casts exactly.
        for (float d = 0; d <= Math.Min(maxDistance, 100) && hitInfo.collider == null; d += 0.05f)
            hitInfo.collider = colliders.FirstOrDefault(c => Distance(origin + direction * d, c) == 0);
        return hitInfo.collider != null;
    }
}
