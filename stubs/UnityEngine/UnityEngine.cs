// A plain stand-in for the Unity engine, not Unity: the members the game's scripts call, the few a
// scene laid out in code needs, and one frame of the player loop. No physics and no rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public struct Vector3
{
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) { }
	internal N.Vector3 v => new(x, y, z);
	public static Vector3 up => new(0, 1, 0);
	public static Vector3 forward => new(0, 0, 1);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.v - b.v);
	public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
	{
		var d = target.v - current.v;
		float l = d.Length();
		return l <= maxDistanceDelta ? target : new(current.v + d / l * maxDistanceDelta);
	}
	public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
	N.Quaternion q;
	Quaternion(N.Quaternion q) { this.q = q; }
	public static Quaternion identity => new(N.Quaternion.Identity);
	public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
	{
		if (forward.v == N.Vector3.Zero) return identity;
		var f = N.Vector3.Normalize(forward.v);
		var r = N.Vector3.Normalize(N.Vector3.Cross(upwards.v, f));
		var u = N.Vector3.Cross(f, r);
		return new(N.Quaternion.CreateFromRotationMatrix(new(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)));
	}
	public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)));
	public static Vector3 operator *(Quaternion rotation, Vector3 point) => new(N.Vector3.Transform(point.v, rotation.q));
}

public static class Time { public static float time, deltaTime; }

public class Transform { public Vector3 position; public Quaternion rotation = Quaternion.identity; }

public class GameObject
{
	internal static List<GameObject> all = new();
	internal List<Component> components = new();
	public string name, tag = "Untagged";
	public Transform transform = new();
	public bool activeSelf { get; private set; } = true;
	public GameObject(string name) { this.name = name; all.Add(this); }

	public T AddComponent<T>() where T : Component, new()
	{
		var c = new T { gameObject = this };
		components.Add(c);
		// Scripts added while the object is inactive never get Awake in this stub, not even on a
		// later SetActive(true), unlike Unity, which runs Awake at first activation.
		if (activeSelf && c is MonoBehaviour s) { s.call("Awake"); s.call("OnEnable"); }
		return c;
	}

	public void SetActive(bool value)
	{
		bool was = activeSelf;
		// Deactivating calls no OnDisable here, unlike Unity.
		activeSelf = value;
		if (value && !was) foreach (var s in scripts()) s.call("OnEnable");
	}

	// As the physics engine delivers OnCollisionEnter.
	public void SendMessage(string methodName, object value)
	{
		foreach (var s in scripts()) s.call(methodName, value);
	}

	internal MonoBehaviour[] scripts() => components.OfType<MonoBehaviour>().ToArray();
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public static GameObject Find(string name) => all.Find(o => o.activeSelf && o.name == name);
}

public class Component
{
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
	internal static List<(MonoBehaviour s, string m, float at)> invokes = new();
	/// <summary>
	/// A plain field in this stub: changing it calls no OnEnable or OnDisable, unlike Unity.
	/// </summary>
	public bool enabled = true;
	internal bool started;

	public void Invoke(string methodName, float time) => invokes.Add((this, methodName, Time.time + time));
	public void CancelInvoke(string methodName) => invokes.RemoveAll(i => i.s == this && i.m == methodName);

	/// <summary>
	/// Removes the object from the list at once, and the reference never compares equal to null
	/// afterwards; Unity destroys it at the end of the frame and the reference then equals null.
	/// </summary>
	public static void Destroy(GameObject obj) => GameObject.all.Remove(obj);

	internal void call(string m, params object[] args) =>
		GetType().GetMethod(m, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Rigidbody : Component { public bool useGravity = true; }

public enum PlayMode { StopAll }

public class Animation : Component
{
	public string playing;
	public void Play(string animation, PlayMode mode) { playing = animation; }
}

public class Collider : Component { public string tag => gameObject.tag; }

public class Collision { public Collider collider; }

// The host calls Frame once a frame; Reset leaves an empty scene with the clock at zero.
public static class PlayerLoop
{
	public static void Frame(float deltaTime)
	{
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		foreach (var o in GameObject.all.ToArray())
			foreach (var s in o.scripts())
				if (o.activeSelf && s.enabled)
				{
					if (!s.started) { s.started = true; s.call("Start"); }
					s.call("Update");
				}
		var due = MonoBehaviour.invokes.FindAll(i => i.at <= Time.time);
		MonoBehaviour.invokes.RemoveAll(due.Contains);
		foreach (var i in due) if (GameObject.all.Contains(i.s.gameObject)) i.s.call(i.m);
	}

	public static void Reset()
	{
		GameObject.all.Clear();
		MonoBehaviour.invokes.Clear();
		Time.time = 0;
	}
}
