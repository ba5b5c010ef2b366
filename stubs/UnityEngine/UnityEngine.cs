// A stand-in for the Unity engine, not Unity itself: Unity is a whole engine that no registry serves.
// It holds only the members that the game's scripts call, plus Level, the stand-in's own, with which a
// host lays out a level and steps its frames. No rendering, physics or input: an object is a box
// (position plus or minus localScale / 2), and a contact is two Collider boxes that start to overlap.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public Vector3 normalized
		{
			get { float m = (float)Math.Sqrt(x * x + y * y + z * z); return m > 0 ? this * (1 / m) : this; }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float k) => new Vector3(a.x * k, a.y * k, a.z * k);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
	}

	// Only what the scripts need of a rotation: it is kept as Euler angles in degrees.
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion LookRotation(Vector3 forward)
		{
			Vector3 d = forward.normalized;
			return new Quaternion { eulerAngles = new Vector3((float)(-Math.Asin(d.y) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0) };
		}
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		// Empties the level; the host then lays out the level of that name.
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Level.Clear();
		}
	}

	public class WaitForSeconds
	{
		/// <summary>
		/// This stub ignores the seconds. In Unity, yielding a WaitForSeconds from a coroutine
		/// suspends it for that long.
		/// </summary>
		public WaitForSeconds(float seconds) { }
	}

	public class GameObject
	{
		public string name;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Level.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// No Awake or OnEnable is called here, though Unity calls them inside AddComponent. A
			// script's first call in this stub is Start, at the next Level.Step.
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		// As in Unity, asking for what is no component (GameObject) throws.
		public T GetComponent<T>() => typeof(Component).IsAssignableFrom(typeof(T)) ? components.OfType<T>().FirstOrDefault()
			: throw new ArgumentException("GetComponent requires that the requested component '" + typeof(T).Name + "' derives from Component");

		public static GameObject Find(string name) => Level.objects.Find(o => o.name == name);
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	// No parents: localPosition is position.
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;

		public Vector3 localPosition { get => position; set => position = value; }
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation.eulerAngles = value; }

		public Vector3 forward
		{
			get
			{
				double pitch = eulerAngles.x * Math.PI / 180, yaw = eulerAngles.y * Math.PI / 180;
				return new Vector3((float)(Math.Sin(yaw) * Math.Cos(pitch)), (float)-Math.Sin(pitch), (float)(Math.Cos(yaw) * Math.Cos(pitch)));
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) => Console.WriteLine(message);

		// Removes the object from the level t seconds of game time later, at the end of that frame.
		public static void Destroy(GameObject obj, float t = 0) => Level.doomed.Add((obj, Time.time + t));
	}

	public class Canvas : Behaviour { }

	public class Animator : Behaviour { }

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	// The stand-in's own: the loaded level, and the frames that run its scripts as Unity does.
	public static class Level
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(GameObject obj, float at)> doomed = new List<(GameObject, float)>();
		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

		public static void Clear()
		{
			objects.Clear();
			doomed.Clear();
			touching.Clear();
		}

		// One frame: each enabled script's Start once, then the Updates, then the contacts that begin, then the removals that are due.
		public static void Step(float seconds)
		{
			Time.deltaTime = seconds;
			Time.time += seconds;
			List<MonoBehaviour> scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(s => s.enabled).ToList();
			foreach (MonoBehaviour s in scripts.Where(s => !s.started))
			{
				s.started = true;
				Call(s, "Start");
			}
			foreach (MonoBehaviour s in scripts)
				Call(s, "Update");

			// Any two Collider boxes meet here. Unity sends contact messages only when at least
			// one of the pair has a Rigidbody.
			List<GameObject> bodies = objects.Where(o => o.GetComponent<Collider>() != null).ToList();
			var now = new HashSet<(GameObject, GameObject)>();
			for (int i = 0; i < bodies.Count; i++)
				for (int j = i + 1; j < bodies.Count; j++)
					if (Overlap(bodies[i].transform, bodies[j].transform) && now.Add((bodies[i], bodies[j])) && !touching.Contains((bodies[i], bodies[j])))
					{
						bool trigger = bodies[i].GetComponent<Collider>().isTrigger || bodies[j].GetComponent<Collider>().isTrigger;
						Touch(bodies[i], bodies[j], trigger);
						Touch(bodies[j], bodies[i], trigger);
					}
			touching = now;

			foreach (var d in doomed.Where(d => d.at <= Time.time).ToList())
			{
				objects.Remove(d.obj);
				doomed.Remove(d);
			}
		}

		static bool Overlap(Transform a, Transform b)
		{
			Vector3 d = a.position - b.position, reach = (a.localScale + b.localScale) * 0.5f;
			return Math.Abs(d.x) < reach.x && Math.Abs(d.y) < reach.y && Math.Abs(d.z) < reach.z;
		}

		static void Touch(GameObject o, GameObject other, bool trigger)
		{
			foreach (MonoBehaviour s in o.components.OfType<MonoBehaviour>().ToList())
				if (trigger)
					Call(s, "OnTriggerEnter", other.GetComponent<Collider>());
				else
					Call(s, "OnCollisionEnter", new Collision { gameObject = other });
		}

		// Calls a script's message by name; an exception is written as one line and the frame goes on, as Unity's console does.
		static void Call(MonoBehaviour s, string message, params object[] args)
		{
			try
			{
				s.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(s, args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(s.GetType().Name + "." + message + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour { }
}
