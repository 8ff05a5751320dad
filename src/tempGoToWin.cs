/*
 * On enable, loads the win scene by name if both Quest3Done and Quest4Done are set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class tempGoToWin : MonoBehaviour
{
	[SerializeField] private Act1Variables act1Variables;

	private void OnEnable()
	{
		if (act1Variables.Quest3Done && act1Variables.Quest4Done)
		{
			SceneManager.LoadScene("win_temp_scene");
		}
	}
}
