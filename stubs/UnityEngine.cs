// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), which cannot run here: no rendering,
// physics or sound, only the members that the game's scripts use, and Engine, which does the player
// loop's part (a scene of objects, Start and Update on each behaviour, coroutines) one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		public string name;
		internal bool destroyed;

		public static void Destroy (Object obj)
		{
			obj.destroyed = true;
			if(obj is GameObject gameObject)
			{
				Engine.scene.Remove(gameObject);
				foreach(Component component in gameObject.components) component.destroyed = true;
			}
		}

		public static Object FindObjectOfType (Type type)
		{
			return FindObjectsOfType(type).FirstOrDefault();
		}

		public static Object[] FindObjectsOfType (Type type)
		{
			return Engine.scene.Where(o => o.activeSelf).SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
		}

		public static implicit operator bool (Object obj)
		{
			return obj is not null && !obj.destroyed;
		}
	}

	public class GameObject : Object {

		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform>(); } }

		public void SetActive (bool value) { active = value; }

		public T GetComponent<T> () { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent (Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject Find (string name)
		{
			return Engine.scene.FirstOrDefault(o => o.active && o.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour {

		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			if(Engine.Step(coroutine)) Engine.coroutines.Add(coroutine);
			return coroutine;
		}
	}

	public class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float wait;
		internal int since;
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public class Material : Object { }
	public class Sprite : Object { }
	public class Light : Behaviour { }

	public class Animation : Behaviour {
		public void Play () { Console.WriteLine(gameObject.name + ": animation plays"); }
	}

	public class Animator : Behaviour {
		public void Play (string stateName) { Console.WriteLine(gameObject.name + ": animator plays " + stateName); }
	}

	public static class RenderSettings {
		public static Material skybox;
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public class AudioListener : Behaviour {
		public static bool pause;
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public static class Random {
		static readonly System.Random random = new System.Random();
		// The upper bound is excluded, as in Unity's integer form.
		public static int Range (int min, int max) { return random.Next(min, max); }
	}

	// What Unity's player loop does, which the engine would otherwise do on its own.
	public static class Engine {

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static int frame;

		// A new scene: the objects of the one before are gone, with their coroutines.
		public static void NewScene ()
		{
			foreach(GameObject gameObject in scene.ToArray()) Object.Destroy(gameObject);
			coroutines.Clear();
		}

		// One frame: Start once on each behaviour that has not started, Update on each, then each
		// coroutine whose wait, in scaled time, is over.
		public static void Frame (float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			MonoBehaviour[] behaviours = scene.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
			foreach(MonoBehaviour behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach(MonoBehaviour behaviour in behaviours.Where(b => b && b.gameObject.activeSelf)) Call(behaviour, "Update");
			foreach(Coroutine coroutine in coroutines.ToArray())
			{
				if(!coroutine.owner) coroutines.Remove(coroutine);
				else if(coroutine.since != frame && (coroutine.wait -= Time.deltaTime) <= 0 && !Step(coroutine)) coroutines.Remove(coroutine);
			}
		}

		// Runs a coroutine up to its next yield; false when it has ended.
		internal static bool Step (Coroutine coroutine)
		{
			if(!coroutine.routine.MoveNext()) return false;
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.wait = wait == null ? 0 : wait.seconds;
			coroutine.since = frame;
			return true;
		}

		static void Call (MonoBehaviour behaviour, string method)
		{
			MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if(info != null) info.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}

namespace UnityEngine.UI {

	public class Slider : Behaviour {
		public float value;
	}

	public class Text : Behaviour {
		public string text;
	}
}
