/*
 * Component with empty Start and Update hooks, so it does nothing at runtime.
 */
using UnityEngine;

[System.Serializable]
public class CuencoSelect : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
