/*
 * Plays an ending sequence when something enters this object's trigger. After a short delay it
 * switches to camera 2 and sends Sphere_second to a fixed point over 10 seconds. It then shows a
 * crash image, then a black screen with sound, then a text message, and finally loads scene 1.
 * Start hides those three overlays so they stay off until the sequence turns them on.
 */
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
		GameObject.Find("OS_crash").guiTexture.enabled = false;
		GameObject.Find("black_screen").guiTexture.enabled = false;
		GameObject.Find("Didyou").guiText.enabled = false;
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Disables the Camera on every object tagged "cam", then enables the Camera on the object
	/// named "camera" plus the number. Disabling first leaves only the chosen one on; for example,
	/// 2 enables "camera2".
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

	/// <summary>
	/// Unity runs this as a coroutine on each trigger entry, so repeated entries start overlapping
	/// runs. One run lasts 0.5 + 11 + 2 + 4 + 4 + 4 = 25.5 s.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		yield return new WaitForSeconds(0.5f);
		camSwap(2);
		Hash options = new Hash();
		options.Add("position", new Vector3(700, 1, 703));
		Ani.Mate.To(GameObject.Find("Sphere_second").transform, 10, options);
		yield return new WaitForSeconds(11);
		GameObject.Find("OS_crash").guiTexture.enabled = true;
		GameObject.Find("Cube").audio.enabled = false;
		yield return new WaitForSeconds(2);
		GameObject.Find("OS_crash").guiTexture.enabled = false;
		GameObject.Find("black_screen").guiTexture.enabled = true;
		GameObject.Find("black_screen").audio.Play();
		yield return new WaitForSeconds(4);
		GameObject.Find("Music").audio.Play();
		GameObject.Find("Didyou").guiText.enabled = true;
		yield return new WaitForSeconds(4);
		GameObject.Find("Didyou").guiText.text = "Moua moua moua :-)";
		yield return new WaitForSeconds(4);
		Application.LoadLevel(1);
	}

}
