/*
 * At startup it switches to camera 1 and moves this object to the world point (700, 3.8, 705) over
 * 14 seconds.
 */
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
		Hash options = new Hash();
		options.Add("position", new Vector3(700, 3.8f, 705));
		Ani.Mate.To(transform, 14, options);
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Disables every "cam"-tagged Camera, then enables the Camera on the object named "camera"
	/// plus the number, so 1 selects "camera1".
	/// </summary>
	public virtual void camSwap(int currentCam)
	{
		GameObject[] cameraObj = GameObject.FindGameObjectsWithTag("cam");
		GameObject cam;
		string oneToUse;
		int i = 0;
		for (int limit = ((cameraObj != null) ? cameraObj.Length : 0); i < limit; i++)
		{
			cam = cameraObj[i];
			((Camera)cam.GetComponent(typeof(Camera))).enabled = false;
		}
		oneToUse = "camera" + currentCam;
		((Camera)GameObject.Find(oneToUse).GetComponent(typeof(Camera))).enabled = true;
	}

}
