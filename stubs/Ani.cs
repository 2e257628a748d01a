// Stand-in for AniMate's Ani, which no registry serves: a tween manager written from the scripts' calls.
// By moves each property that the hash names by the value given, To moves it to the value given,
// evenly over the seconds given. Tweens on one property add up. Its object outlives level loads,
// and the engine advances its tweens every frame.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class Ani : MonoBehaviour
{
	private static Ani mate;
	private List<Tween> tweens = new List<Tween>();

	public static Ani Mate
	{
		get
		{
			if (mate == null || !Engine.objects.Contains(mate.gameObject))
			{
				GameObject manager = new GameObject("AniMate");
				mate = (Ani)manager.AddComponent(typeof(Ani));
				Object.DontDestroyOnLoad(manager);
			}
			return mate;
		}
	}

	public virtual void By(object target, float duration, Hashtable options)
	{
		add(target, duration, options, false);
	}

	public virtual void To(object target, float duration, Hashtable options)
	{
		add(target, duration, options, true);
	}

	private void add(object target, float duration, Hashtable options, bool absolute)
	{
		foreach (DictionaryEntry option in options)
		{
			Tween tween = new Tween();
			tween.target = target;
			tween.property = target.GetType().GetProperty((string)option.Key);
			tween.start = Time.time;
			tween.duration = duration;
			tween.by = (Vector3)option.Value;
			if (absolute)
			{
				tween.to = tween.by;
				tween.by = tween.by - (Vector3)tween.property.GetValue(target);
			}
			tweens.Add(tween);
		}
	}

	public virtual void Update()
	{
		foreach (Tween tween in tweens.ToArray())
		{
			bool done = Engine.due(tween.start + tween.duration);
			Vector3 part = tween.by * (done ? 1 : (Time.time - tween.start) / tween.duration);
			Vector3 was = (Vector3)tween.property.GetValue(tween.target);
			// What rounding lost in the last step goes into this one, so that the tween ends on its total.
			Vector3 step = part - tween.moved - tween.lost;
			Vector3 value = was + step;
			tween.lost = value - was - step;
			tween.moved = part;
			if (done)
			{
				tweens.Remove(tween);
				value = tween.to ?? value;
			}
			tween.property.SetValue(tween.target, value);
		}
	}

	private class Tween
	{
		public object target;
		public PropertyInfo property;
		public float start;
		public float duration;
		public Vector3 by;
		public Vector3 moved;
		public Vector3 lost;
		public Vector3? to;
	}
}
