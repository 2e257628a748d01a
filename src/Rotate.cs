/*
 * Each frame spins this object about the down axis at 20 degrees per second and shifts it 0.1
 * units along its local x axis.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class Rotate : MonoBehaviour
{
	public Rotate()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Rotate(Vector3.down * Time.deltaTime * 20);
		transform.Translate(new Vector3(0.1f, 0, 0));
	}

}
