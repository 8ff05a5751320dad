/*
 * Toggles a pause menu with Escape: the listed objects are shown or hidden together, the shared
 * pause flag is updated and time scale is 0 while paused.
 */
using UnityEngine;

public class EscMenu : MonoBehaviour
{
	public GameObject[] deactivate;
	public BoolValue pauseState;
	private bool menuActive;


    
    /// <summary>
    /// Enabling always starts in the unpaused state.
    /// </summary>
    private void OnEnable()
    {
        HideMenu();
    }

    void Update()
    {
	    
        if (Input.GetKeyDown(KeyCode.Escape))
	    {
		    menuActive = !menuActive;
		    SetObjectsActive(menuActive);
		    pauseState.value = menuActive;
		    Time.timeScale = (menuActive? 0:1);
	    }
    }
    
    
    protected void SetObjectsActive(bool active)
	{
		foreach (GameObject o in deactivate)
		{
			o.SetActive(active);
		}
	}
    
    public void HideMenu()
    {
	    SetObjectsActive(false);
	    menuActive = false;
	    pauseState.value = false;
	    Time.timeScale = 1;
	    
    }
}
