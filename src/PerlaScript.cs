/*
 * Keeps this object only when its isDust setting matches PerlaGone; otherwise it disables itself
 * at Start.
 */
using UnityEngine;

public class PerlaScript : MonoBehaviour
{
	public Act1Variables act1Variables;
	public bool isDust;

	private void Start()
	{
		if (act1Variables.PerlaGone != isDust)
		{
			gameObject.SetActive(false);
		}
	}
}
