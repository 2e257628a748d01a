// Stand-in for the Unity engine, a host that is not rebuilt here: the objects, components and members the
// scripts call, and Engine, the frame loop Unity runs (Start, Update, coroutines, messages, level loads).
// Nothing is drawn or heard: a camera, overlay, renderer or sound is a component that is on or off, or plays.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 down
		{
			get { return new Vector3(0, -1, 0); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public class Object
	{
		public static void DontDestroyOnLoad(Object target)
		{
			// Only the object passed is kept; Unity, given a component, keeps its whole
			// GameObject.
			Engine.kept.Add(target);
		}
	}

	public class Component : Object
	{
		public virtual GameObject gameObject { get; set; }

		public virtual Transform transform
		{
			get { return gameObject.transform; }
		}

		public virtual Renderer renderer
		{
			get { return (Renderer)gameObject.GetComponent(typeof(Renderer)); }
		}
	}

	public class Behaviour : Component
	{
		public virtual bool enabled { get; set; } = true;
	}

	public class Camera : Behaviour
	{
	}

	public class GUITexture : Behaviour
	{
	}

	public class GUIText : Behaviour
	{
		public virtual string text { get; set; }
	}

	public class AudioSource : Behaviour
	{
		public virtual bool isPlaying { get; set; }

		public virtual void Play()
		{
			isPlaying = true;
		}
	}

	public class Renderer : Behaviour
	{
	}

	public class Collider : Component
	{
	}

	public class Transform : Component
	{
		public virtual Vector3 position { get; set; }
		public virtual Vector3 eulerAngles { get; set; }

		public virtual void Rotate(Vector3 eulerAngles)
		{
			// Angles add up unwrapped, so tests read 720 or -360; Unity's eulerAngles always lie
			// in 0 to 360.
			this.eulerAngles = this.eulerAngles + eulerAngles;
		}

		// Moves along the object's own axes: turned about z, then x, then y, as Unity turns them.
		public virtual void Translate(Vector3 translation)
		{
			double z = eulerAngles.z * Math.PI / 180, x = eulerAngles.x * Math.PI / 180, y = eulerAngles.y * Math.PI / 180;
			Vector3 v = translation;
			v = new Vector3((float)(v.x * Math.Cos(z) - v.y * Math.Sin(z)), (float)(v.x * Math.Sin(z) + v.y * Math.Cos(z)), v.z);
			v = new Vector3(v.x, (float)(v.y * Math.Cos(x) - v.z * Math.Sin(x)), (float)(v.y * Math.Sin(x) + v.z * Math.Cos(x)));
			v = new Vector3((float)(v.x * Math.Cos(y) + v.z * Math.Sin(y)), v.y, (float)(v.z * Math.Cos(y) - v.x * Math.Sin(y)));
			position = position + v;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public virtual void StartCoroutine(IEnumerator routine)
		{
			Engine.resume(this, routine);
		}

		public virtual void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			StartCoroutine(repeat(methodName, time, repeatRate));
		}

		private IEnumerator repeat(string methodName, float time, float repeatRate)
		{
			yield return new WaitForSeconds(time);
			while (true)
			{
				Engine.call(this, methodName);
				yield return new WaitForSeconds(repeatRate);
			}
		}
	}

	public class GameObject : Object
	{
		public virtual string name { get; set; }
		public virtual string tag { get; set; }
		public virtual List<Component> components { get; } = new List<Component>();
		public virtual Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		public virtual GUITexture guiTexture
		{
			get { return (GUITexture)GetComponent(typeof(GUITexture)); }
		}

		public virtual GUIText guiText
		{
			get { return (GUIText)GetComponent(typeof(GUIText)); }
		}

		public virtual AudioSource audio
		{
			get { return (AudioSource)GetComponent(typeof(AudioSource)); }
		}

		public virtual Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public virtual Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public virtual void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
			{
				Engine.call(behaviour, methodName, value);
			}
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.FindAll(o => o.tag == tag).ToArray();
		}
	}

	public class WaitForSeconds
	{
		public virtual float seconds { get; }

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }

		/// <summary>
		/// Fixed at 0.02 s here; in Unity, deltaTime is the length of the last frame and varies.
		/// </summary>
		public static float deltaTime
		{
			get { return 0.02f; }
		}
	}

	public static class Screen
	{
		public static bool showCursor { get; set; } = true;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// No scenes are built: a level holds only the objects kept by DontDestroyOnLoad.
		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			Engine.objects.RemoveAll(o => !Engine.kept.Contains(o));
		}
	}

	// What Unity does between the scripts' calls. Not a Unity class: the example and the tests drive it.
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static HashSet<Object> kept = new HashSet<Object>();
		private static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		private static List<Routine> routines = new List<Routine>();
		private static int frames;

		// An empty scene at time 0, as when the game starts.
		public static void reset()
		{
			objects.Clear();
			kept.Clear();
			started.Clear();
			routines.Clear();
			frames = 0;
			Time.time = 0;
			Application.loadedLevel = 0;
			Screen.showCursor = true;
		}

		// One frame: Start on the behaviours new to the scene, then time moves on, Update on each,
		// and the coroutines whose wait has run out go on.
		public static void frame()
		{
			MonoBehaviour[] behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
			// Start and Update go to disabled behaviours too, unlike Unity, which calls them only
			// on enabled ones.
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (started.Add(behaviour))
				{
					call(behaviour, "Start");
				}
			}
			Time.time = ++frames * Time.deltaTime;
			foreach (MonoBehaviour behaviour in behaviours)
			{
				call(behaviour, "Update");
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (!objects.Contains(routine.owner.gameObject))
				{
					routines.Remove(routine);
				}
				else if (due(routine.until))
				{
					routines.Remove(routine);
					resume(routine.owner, routine.steps);
				}
			}
		}

		public static bool due(float time)
		{
			return time <= Time.time + Time.deltaTime / 2;
		}

		// Calls a behaviour's method, if it has one, and runs it as a coroutine when it returns IEnumerator.
		public static void call(MonoBehaviour behaviour, string methodName, params object[] arguments)
		{
			// Only public methods are found; Unity also calls private ones.
			MethodInfo method = behaviour.GetType().GetMethod(methodName);
			IEnumerator routine = method == null ? null : method.Invoke(behaviour, arguments) as IEnumerator;
			if (routine != null)
			{
				behaviour.StartCoroutine(routine);
			}
		}

		public static void resume(MonoBehaviour owner, IEnumerator steps)
		{
			if (steps.MoveNext())
			{
				WaitForSeconds wait = steps.Current as WaitForSeconds;
				routines.Add(new Routine { owner = owner, steps = steps, until = Time.time + (wait == null ? 0 : wait.seconds) });
			}
		}

		private class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float until;
		}
	}
}
