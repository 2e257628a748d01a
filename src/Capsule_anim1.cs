/*
 * Animates seven capsules looked up by name so that the odd-numbered ones (1, 3, 5, 7) and the
 * even-numbered ones (2, 4, 6) move in opposite directions along y. Start runs as a Unity
 * coroutine. It first moves the two groups half a unit apart, each the opposite way, over one
 * second, then repeats a down-up swing twenty times. Every tween goes through Ani.Mate.By with a
 * Hash that holds only a "position" vector. Each wait equals the tween length, so one step begins
 * as the previous one ends, and the whole run lasts 1 + 20 × 1.6 = 33 seconds.
 */
using UnityEngine;
using Boo.Lang;
using System.Collections;

[System.Serializable]
public class Capsule_anim1 : MonoBehaviour
{
	public Capsule_anim1()
	{
	}

	/// <summary>
	/// Unity runs this IEnumerator as a coroutine, and each yield pauses it without blocking the
	/// frame. Every tween does a fresh GameObject.Find, so if a capsule name is missing from the
	/// scene, .transform throws and the coroutine stops at that point.
	/// </summary>
	public virtual IEnumerator Start()
	{
		Ani _tweenManager = Ani.Mate;
		Transform _transform = GameObject.Find("Capsule 1").transform;
		float _time = (float)1;
		// The only option is "position". The odd group gets +0.5 in y here, while the even group
		// below gets -0.5 over the same second.
		Hash _options = new Hash();
		((System.Collections.Hashtable)_options).Add("position", new Vector3((float)0, 0.5f ,(float)0));
		_tweenManager.By(_transform, _time, _options);
		Ani _tweenManager_0 = Ani.Mate;
		Transform _transform_0 = GameObject.Find("Capsule 3").transform;
		float _time_0 = (float)1;
		Hash _options_0 = new Hash();
		((System.Collections.Hashtable)_options_0).Add("position", new Vector3((float)0, 0.5f ,(float)0));
		_tweenManager_0.By(_transform_0, _time_0, _options_0);
		Ani _tweenManager_1 = Ani.Mate;
		Transform _transform_1 = GameObject.Find("Capsule 5").transform;
		float _time_1 = (float)1;
		Hash _options_1 = new Hash();
		((System.Collections.Hashtable)_options_1).Add("position", new Vector3((float)0, 0.5f ,(float)0));
		_tweenManager_1.By(_transform_1, _time_1, _options_1);
		Ani _tweenManager_2 = Ani.Mate;
		Transform _transform_2 = GameObject.Find("Capsule 7").transform;
		float _time_2 = (float)1;
		Hash _options_2 = new Hash();
		((System.Collections.Hashtable)_options_2).Add("position", new Vector3((float)0, 0.5f ,(float)0));
		_tweenManager_2.By(_transform_2, _time_2, _options_2);
		Ani _tweenManager_3 = Ani.Mate;
		// Even-numbered capsules take the opposite change, -0.5, at the same time as the odd ones.
		Transform _transform_3 = GameObject.Find("Capsule 2").transform;
		float _time_3 = (float)1;
		Hash _options_3 = new Hash();
		((System.Collections.Hashtable)_options_3).Add("position", new Vector3((float)0, -0.5f ,(float)0));
		_tweenManager_3.By(_transform_3, _time_3, _options_3);
		Ani _tweenManager_4 = Ani.Mate;
		Transform _transform_4 = GameObject.Find("Capsule 4").transform;
		float _time_4 = (float)1;
		Hash _options_4 = new Hash();
		((System.Collections.Hashtable)_options_4).Add("position", new Vector3((float)0, -0.5f ,(float)0));
		_tweenManager_4.By(_transform_4, _time_4, _options_4);
		Ani _tweenManager_5 = Ani.Mate;
		Transform _transform_5 = GameObject.Find("Capsule 6").transform;
		float _time_5 = (float)1;
		Hash _options_5 = new Hash();
		((System.Collections.Hashtable)_options_5).Add("position", new Vector3((float)0, -0.5f ,(float)0));
		_tweenManager_5.By(_transform_5, _time_5, _options_5);
		// Waits exactly the one-second tween time so the opening split finishes before the first
		// swing starts.
		yield return new WaitForSeconds((float)1);
		// Runs twenty passes of a two-step swing, and each capsule moves -1 then +1 (or +1 then
		// -1). Its net change per pass is zero, so every pass starts from the same heights.
		int i = 0;
		while (i < 20)
		{
			// First half of the swing moves the odd capsules -1 over 0.8 s. Traced for capsule 1:
			// it sits at +0.5 after the opening step and goes to -0.5 here.
			Ani _tweenManager_6 = Ani.Mate;
			Transform _transform_6 = GameObject.Find("Capsule 1").transform;
			float _time_6 = 0.8f;
			Hash _options_6 = new Hash();
			((System.Collections.Hashtable)_options_6).Add("position", new Vector3((float)0, (float)(-1) ,(float)0));
			_tweenManager_6.By(_transform_6, _time_6, _options_6);
			Ani _tweenManager_7 = Ani.Mate;
			Transform _transform_7 = GameObject.Find("Capsule 3").transform;
			float _time_7 = 0.8f;
			Hash _options_7 = new Hash();
			((System.Collections.Hashtable)_options_7).Add("position", new Vector3((float)0, (float)(-1) ,(float)0));
			_tweenManager_7.By(_transform_7, _time_7, _options_7);
			Ani _tweenManager_8 = Ani.Mate;
			Transform _transform_8 = GameObject.Find("Capsule 5").transform;
			float _time_8 = 0.8f;
			Hash _options_8 = new Hash();
			((System.Collections.Hashtable)_options_8).Add("position", new Vector3((float)0, (float)(-1) ,(float)0));
			_tweenManager_8.By(_transform_8, _time_8, _options_8);
			Ani _tweenManager_9 = Ani.Mate;
			Transform _transform_9 = GameObject.Find("Capsule 7").transform;
			float _time_9 = 0.8f;
			Hash _options_9 = new Hash();
			((System.Collections.Hashtable)_options_9).Add("position", new Vector3((float)0, (float)(-1) ,(float)0));
			_tweenManager_9.By(_transform_9, _time_9, _options_9);
			Ani _tweenManager_10 = Ani.Mate;
			// Even capsules move +1 in the same 0.8 s, so capsule 2 goes from -0.5 to +0.5 while
			// the odd group passes it going down.
			Transform _transform_10 = GameObject.Find("Capsule 2").transform;
			float _time_10 = 0.8f;
			Hash _options_10 = new Hash();
			((System.Collections.Hashtable)_options_10).Add("position", new Vector3((float)0, (float)1 ,(float)0));
			_tweenManager_10.By(_transform_10, _time_10, _options_10);
			Ani _tweenManager_11 = Ani.Mate;
			Transform _transform_11 = GameObject.Find("Capsule 4").transform;
			float _time_11 = 0.8f;
			Hash _options_11 = new Hash();
			((System.Collections.Hashtable)_options_11).Add("position", new Vector3((float)0, (float)1 ,(float)0));
			_tweenManager_11.By(_transform_11, _time_11, _options_11);
			Ani _tweenManager_12 = Ani.Mate;
			Transform _transform_12 = GameObject.Find("Capsule 6").transform;
			float _time_12 = 0.8f;
			Hash _options_12 = new Hash();
			((System.Collections.Hashtable)_options_12).Add("position", new Vector3((float)0, (float)1 ,(float)0));
			_tweenManager_12.By(_transform_12, _time_12, _options_12);
			// Waits the full 0.8 s tween time before the reverse half, so two tweens never run on
			// one capsule at once.
			yield return new WaitForSeconds(0.8f);
			// Second half reverses the first: odd capsules go +1 back to +0.5 and even ones go -1
			// back to -0.5, both measured from where they began.
			Ani _tweenManager_13 = Ani.Mate;
			Transform _transform_13 = GameObject.Find("Capsule 1").transform;
			float _time_13 = 0.8f;
			Hash _options_13 = new Hash();
			((System.Collections.Hashtable)_options_13).Add("position", new Vector3((float)0, (float)1 ,(float)0));
			_tweenManager_13.By(_transform_13, _time_13, _options_13);
			Ani _tweenManager_14 = Ani.Mate;
			Transform _transform_14 = GameObject.Find("Capsule 3").transform;
			float _time_14 = 0.8f;
			Hash _options_14 = new Hash();
			((System.Collections.Hashtable)_options_14).Add("position", new Vector3((float)0, (float)1 ,(float)0));
			_tweenManager_14.By(_transform_14, _time_14, _options_14);
			Ani _tweenManager_15 = Ani.Mate;
			Transform _transform_15 = GameObject.Find("Capsule 5").transform;
			float _time_15 = 0.8f;
			Hash _options_15 = new Hash();
			((System.Collections.Hashtable)_options_15).Add("position", new Vector3((float)0, (float)1 ,(float)0));
			_tweenManager_15.By(_transform_15, _time_15, _options_15);
			Ani _tweenManager_16 = Ani.Mate;
			Transform _transform_16 = GameObject.Find("Capsule 7").transform;
			float _time_16 = 0.8f;
			Hash _options_16 = new Hash();
			((System.Collections.Hashtable)_options_16).Add("position", new Vector3((float)0, (float)1 ,(float)0));
			_tweenManager_16.By(_transform_16, _time_16, _options_16);
			Ani _tweenManager_17 = Ani.Mate;
			Transform _transform_17 = GameObject.Find("Capsule 2").transform;
			float _time_17 = 0.8f;
			Hash _options_17 = new Hash();
			((System.Collections.Hashtable)_options_17).Add("position", new Vector3((float)0, (float)(-1) ,(float)0));
			_tweenManager_17.By(_transform_17, _time_17, _options_17);
			Ani _tweenManager_18 = Ani.Mate;
			Transform _transform_18 = GameObject.Find("Capsule 4").transform;
			float _time_18 = 0.8f;
			Hash _options_18 = new Hash();
			((System.Collections.Hashtable)_options_18).Add("position", new Vector3((float)0, (float)(-1) ,(float)0));
			_tweenManager_18.By(_transform_18, _time_18, _options_18);
			Ani _tweenManager_19 = Ani.Mate;
			Transform _transform_19 = GameObject.Find("Capsule 6").transform;
			float _time_19 = 0.8f;
			Hash _options_19 = new Hash();
			((System.Collections.Hashtable)_options_19).Add("position", new Vector3((float)0, (float)(-1) ,(float)0));
			_tweenManager_19.By(_transform_19, _time_19, _options_19);
			// After this wait a pass has taken 0.8 + 0.8 = 1.6 s.
			yield return new WaitForSeconds(0.8f);
			i++;
		}
	}

	/// <summary>
	/// Left empty because all motion comes from the Start coroutine.
	/// </summary>
	public virtual void Update()
	{
	}

}
