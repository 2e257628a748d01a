using UnityEngine;
using System;
using System.Collections;
using Boo.Lang;

[System.Serializable]
public class monolith_behaviour : MonoBehaviour
{
	public monolith_behaviour()
	{
	}

	public virtual void Start()
	{
		string checkerVar = "OS_crash";
		GameObject.Find(checkerVar).guiTexture.enabled = false;
		GameObject.Find("black_screen").guiTexture.enabled = false;
		GameObject.Find("Didyou").guiText.enabled = false;
	}

	public virtual void Update()
	{
	}

	public virtual void camSwap(int currentCam)
	{
		GameObject[] cameraObj = GameObject.FindGameObjectsWithTag("cam");
		GameObject ua;
		string oneToUse;
		int i = 0;
		for (int limit = ((cameraObj != null) ? cameraObj.Length : 0); i < limit; i++)
		{
			ua = cameraObj[i];
			((UnityEngine.Camera)ua.GetComponent(typeof(UnityEngine.Camera))).enabled = false;
		}
		oneToUse = "camera" + currentCam;
		((UnityEngine.Camera)GameObject.Find(oneToUse).GetComponent(typeof(UnityEngine.Camera))).enabled = true;
	}

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		yield return new WaitForSeconds(0.5f);
		camSwap(2);
		Ani _tweenManager = Ani.Mate;
		Transform _transform = GameObject.Find("Sphere_second").transform;
		float _time = (float)10;
		Hash _options = new Hash();
		((System.Collections.Hashtable)_options).Add("position", new Vector3((float)700, (float)1 ,(float)703));
		_tweenManager.To(_transform, _time, _options);
		yield return new WaitForSeconds((float)11);
		string oneToUse = "OS_crash";
		GameObject.Find(oneToUse).guiTexture.enabled = true;
		string oneToUse_0 = "Cube";
		GameObject.Find(oneToUse_0).audio.enabled = false;
		yield return new WaitForSeconds((float)2);
		string oneToUse_1 = "OS_crash";
		GameObject.Find(oneToUse_1).guiTexture.enabled = false;
		string oneToUse_2 = "black_screen";
		GameObject.Find(oneToUse_2).guiTexture.enabled = true;
		GameObject.Find(oneToUse_2).audio.Play();
		yield return new WaitForSeconds((float)4);
		string oneToUse_3 = "Music";
		GameObject.Find(oneToUse_3).audio.Play();
		string oneToUse_4 = "Didyou";
		GameObject.Find(oneToUse_4).guiText.enabled = true;
		yield return new WaitForSeconds((float)4);
		GameObject.Find(oneToUse_4).guiText.text = "Moua moua moua :-)";
		yield return new WaitForSeconds((float)4);
		Application.LoadLevel(1);
	}

}
