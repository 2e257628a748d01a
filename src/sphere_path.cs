using UnityEngine;
using Boo.Lang;
using System.Collections;

[System.Serializable]
public class sphere_path : MonoBehaviour
{
	public sphere_path()
	{
	}

	public virtual void Start()
	{
		camSwap(1);
		Ani _tweenManager = Ani.Mate;
		Transform _transform = transform;
		float _time = (float)14;
		Hash _options = new Hash();
		((System.Collections.Hashtable)_options).Add("position", new Vector3((float)700, 3.8f ,(float)705));
		_tweenManager.To(_transform, _time, _options);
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

}
