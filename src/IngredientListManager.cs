/*
 * Shows the check marks for the three ingredients whose entries are in the checklist's done list,
 * refreshed on Start and each enable.
 */
using UnityEngine;

public class IngredientListManager : MonoBehaviour
{
	[SerializeField] private GameObject crabSoul;
	[SerializeField] private GameObject seaPearl;
	[SerializeField] private GameObject crabnja;
	[SerializeField] private CheckList checkList;

	void Start()
	{
		setMarks();
	}

	private void OnEnable()
	{
		setMarks();
	}

	public void setMarks()
	{
		// Matching is by exact string, so done entries must be spelled exactly as here.
		crabSoul.SetActive(checkList.done.Contains("crab soul"));
		seaPearl.SetActive(checkList.done.Contains("sea pearl"));
		crabnja.SetActive(checkList.done.Contains("crabnja"));
	}
}
