// The example plays Unity's part for the scripts in src/. It builds the scene that they look up, attaches each
// script named on the command line to an object of its own, runs the frames for the seconds given last, and
// prints at each whole second the objects whose state changed.
//   dotnet run --project example -- sphere_path monolith_behaviour 40
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scene
{
	private static bool triggered;

	public static void Main(string[] args)
	{
		build();
		// The last argument is the seconds; every other one names a script. With none, args[-1]
		// below throws.
		foreach (string script in args.Take(args.Length - 1))
		{
			attach(script);
		}
		Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();
		bool cursor = Screen.showCursor;
		// Inclusive: 40 prints seconds 0 to 40, second 0 showing the scene before any frame runs
		// Start.
		for (int second = 0; second <= int.Parse(args[args.Length - 1]); second++)
		{
			if (second > 0)
			{
				step(1);
			}
			Console.WriteLine(second + " s" + (Screen.showCursor == cursor ? "" : (Screen.showCursor ? ", cursor shown" : ", cursor hidden")));
			cursor = Screen.showCursor;
			foreach (GameObject placed in Engine.objects)
			{
				string state = describe(placed);
				// An object prints when first seen or when its state changes; removed objects drop
				// out silently.
				if (!shown.ContainsKey(placed) || shown[placed] != state)
				{
					Console.WriteLine("  " + state);
					shown[placed] = state;
				}
			}
			if (Application.loadedLevel != 0)
			{
				Console.WriteLine("level " + Application.loadedLevel + " loaded; remaining: " + string.Join(", ", Engine.objects.Select(o => o.name)));
				return;
			}
		}
	}

	// An empty scene with the objects the scripts find by name: blank placeholders at the origin,
	// cameras on, overlays and text shown.
	public static void build()
	{
		Engine.reset();
		// Cleared so a rebuilt scene, as each test makes, can trigger again.
		triggered = false;
		for (int i = 1; i <= 7; i++)
		{
			place("Capsule " + i);
		}
		for (int i = 2; i <= 9; i++)
		{
			place("Cube " + i);
		}
		place("Great Cube");
		place("camera1", typeof(Camera)).tag = "cam";
		place("camera2", typeof(Camera)).tag = "cam";
		place("OS_crash", typeof(GUITexture));
		place("black_screen", typeof(GUITexture), typeof(AudioSource));
		place("Didyou", typeof(GUIText));
		place("Cube", typeof(AudioSource));
		place("Music", typeof(AudioSource));
		place("Sphere_second");
	}

	// The script on an object of its own, named after it; monolith_behaviour's stands at the end of the sphere's path.
	public static GameObject attach(string script)
	{
		// A name that is no type there gives null, and AddComponent throws; step hands the
		// Collider to OnTriggerEnter.
		GameObject holder = place(script, typeof(MonoBehaviour).Assembly.GetType(script), typeof(Collider));
		if (script == "prompt")
		{
			holder.AddComponent(typeof(Renderer));
		}
		if (script == "monolith_behaviour")
		{
			holder.transform.position = new Vector3(700, 3.8f, 705);
		}
		return holder;
	}

	// Runs the frames, and Unity's physics in the plainest way: when sphere_path's object reaches
	// monolith_behaviour's, the monolith is sent OnTriggerEnter with the sphere's Collider, once.
	public static void step(float seconds)
	{
		// Rounded: 1 s is 50 frames of 0.02 s, 0.8 s is 40, and under 0.01 s runs none.
		for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--)
		{
			Engine.frame();
			GameObject sphere = GameObject.Find("sphere_path");
			GameObject monolith = GameObject.Find("monolith_behaviour");
			// Exact equality: the sphere must land on the monolith's position, not merely near it.
			if (!triggered && sphere != null && monolith != null && sphere.transform.position.Equals(monolith.transform.position))
			{
				triggered = true;
				monolith.SendMessage("OnTriggerEnter", sphere.GetComponent(typeof(Collider)));
			}
		}
	}

	private static GameObject place(string name, params Type[] components)
	{
		GameObject placeholder = new GameObject(name);
		foreach (Type component in components)
		{
			placeholder.AddComponent(component);
		}
		return placeholder;
	}

	private static string describe(GameObject placed)
	{
		string state = placed.name + " at " + placed.transform.position + " turned " + placed.transform.eulerAngles;
		foreach (Behaviour part in placed.components.OfType<Behaviour>().Where(c => !(c is MonoBehaviour)))
		{
			GUIText text = part as GUIText;
			AudioSource audio = part as AudioSource;
			state += ", " + part.GetType().Name + (part.enabled ? " on" : " off");
			state += (text != null && text.text != null ? " \"" + text.text + "\"" : "") + (audio != null && audio.isPlaying ? " playing" : "");
		}
		return state;
	}
}
