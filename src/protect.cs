/*
 * Hides the mouse cursor and keeps this object alive across scene loads.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class protect : MonoBehaviour
{
	public protect()
	{
	}

	public virtual void Start()
	{
		Screen.showCursor = false;
		Object.DontDestroyOnLoad(gameObject);
	}

	public virtual void Update()
	{
	}

}
