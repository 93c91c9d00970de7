// Stand-in for the Unity engine, with what src/ and Example.cs call; MonoBehaviour.Frame is its loop.
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public class Object { public string name; public static implicit operator bool (Object o) => o is not null; }

public class GameObject : Object
{
	public static List<GameObject> scene = new ();
	public List<Component> components = new ();
	public Transform transform;
	public int layer;
	public bool activeSelf = true;
	public GameObject (string name) { this.name = name; transform = new Transform { gameObject = this }; scene.Add (this); }
	public T AddComponent<T> () where T : Component, new () { var c = new T { gameObject = this }; components.Add (c); return c; }
	public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
	/// <summary>
	/// Only this object's flag changes, unlike Unity, which also sets the children.
	/// </summary>
	public void SetActiveRecursively (bool state) => activeSelf = state;

	public void SendMessage (string method, object value, SendMessageOptions options)
	{
		foreach (var c in components.ToArray ())
			if (c.GetType ().GetMethod (method, Instance | Public | NonPublic) is { } m)
				m.Invoke (c, m.GetParameters ().Length > 0 ? new[] { value } : null);
	}
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Camera camera => gameObject.GetComponent<Camera> ();
	public void SendMessage (string method, object value, SendMessageOptions options) => gameObject.SendMessage (method, value, options);
}

public class MonoBehaviour : Component
{
	static bool started;
	public static void Frame ()
	{
		// Awake, OnEnable and Start run only in the first frame, so objects made later never get
		// them, unlike Unity.
		foreach (var step in ((started ? "" : "Awake OnEnable Start ") + "Update OnDrawGizmos").Split (' '))
			foreach (var g in GameObject.scene)
				g.SendMessage (step, null, SendMessageOptions.DontRequireReceiver);
		started = true;
	}
}

public class Transform : Component { public Vector3 position; }
public class BoxCollider : Component { public Vector3 size = new (1, 1, 1); }
public class AudioClip : Object { }
/// <summary>
/// The point is added to the camera's position with no projection, unlike Unity's ScreenPointToRay.
/// </summary>
public class Camera : Component { public Ray ScreenPointToRay (Vector3 point) => new Ray { origin = transform.position + point }; }

public class AudioSource : Component
{
	public AudioClip clip;
	public float volume = 1, pitch = 1;
	public bool isPlaying;
	public void Play () => isPlaying = true;
	public void Stop () => isPlaying = false;
	public void PlayOneShot (AudioClip clip, float volume) => Console.WriteLine ($"{gameObject.name} plays {clip.name} once at volume {volume}");
}

public struct Vector3
{
	public float x, y, z;
	public Vector3 (float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	public static Vector3 zero => new ();
	public static Vector3 operator + (Vector3 a, Vector3 b) => new (a.x + b.x, a.y + b.y, a.z + b.z);
	public override string ToString () => $"({x}, {y}, {z})";
}

public struct Ray { public Vector3 origin; }
public struct RaycastHit { public Transform transform; }
public struct Touch { public Vector3 position; public TouchPhase phase; }
public enum TouchPhase { Began, Moved, Ended }
public struct LayerMask { public int value; public static implicit operator int (LayerMask mask) => mask.value; }
public enum SendMessageOptions { DontRequireReceiver }
public static class Mathf { public const float Infinity = float.PositiveInfinity; }
public static class Time { public const float deltaTime = .02f; }
public static class Input { public static Touch[] touches = new Touch[0]; }
public static class Gizmos { public static void DrawSphere (Vector3 center, float radius) => Console.WriteLine ($"sphere at {center}, radius {radius}"); }

public static class Physics
{
	// Along +z, nearest first.
	public static RaycastHit[] RaycastAll (Ray ray, float distance, int mask) => (
		from g in GameObject.scene
		let b = g.GetComponent<BoxCollider> ()
		let p = g.transform.position
		where b && (mask & 1 << g.layer) != 0 && Math.Abs (ray.origin.x - p.x) <= b.size.x / 2 && Math.Abs (ray.origin.y - p.y) <= b.size.y / 2
		orderby p.z - b.size.z / 2
		select new RaycastHit { transform = g.transform }).ToArray ();

	/// <summary>
	/// Distance is ignored and only x and y overlap counts, unlike Unity, which casts along the
	/// ray's direction up to that distance.
	/// </summary>
	public static bool Raycast (Ray ray, out RaycastHit hit, float distance, int mask) => (hit = RaycastAll (ray, distance, mask).FirstOrDefault ()).transform;
}
