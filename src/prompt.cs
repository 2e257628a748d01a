/*
 * Toggles this object's renderer on and off once per second, starting at once, so the object
 * blinks.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class prompt : MonoBehaviour
{
	public prompt()
	{
	}

	public virtual void Start()
	{
		this.InvokeRepeating("Updatesec", 0, 1.0f);
	}

	public virtual void Updatesec()
	{
		if (this.renderer.enabled)
		{
			this.renderer.enabled = false;
		}
		else
		{
			this.renderer.enabled = true;
		}
	}

}
