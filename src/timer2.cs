/*
 * Hides the black screen and message at start, reveals them after 20 seconds, and after 6 more
 * seconds loads scene index 3.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class timer2 : MonoBehaviour
{
	public timer2()
	{
	}

	public virtual IEnumerator Start()
	{
		GameObject.Find("black_screen").guiTexture.enabled = false;
		GameObject.Find("Didyou").guiText.enabled = false;
		yield return new WaitForSeconds(20);
		GameObject.Find("black_screen").guiTexture.enabled = true;
		GameObject.Find("Didyou").guiText.enabled = true;
		yield return new WaitForSeconds(6);
		Application.LoadLevel(3);
	}

	public virtual void Update()
	{
	}

}
