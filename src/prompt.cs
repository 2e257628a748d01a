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
		this.InvokeRepeating("Updatesec", (float)0, 1.0f);
	}

	public virtual void Updatesec()
	{
		bool isTrue = (bool)true;
		if (this.renderer.enabled == isTrue)
		{
			this.renderer.enabled = false;
		}
		else
		{
			this.renderer.enabled = true;
		}
	}

}
