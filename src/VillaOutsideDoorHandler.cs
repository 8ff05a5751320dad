/*
 * Shows the open villa door once TalkedToBoss is set and the closed one before it, so exactly one
 * is active after each enable.
 */
using UnityEngine;

public class VillaOutsideDoorHandler : MonoBehaviour
{
	public Act1Variables act1variables;
	public GameObject villaDoorClosed;
	public GameObject villaDoorOpen;
    private void OnEnable()
    {
	    bool doorOpen = act1variables.TalkedToBoss;
	    villaDoorClosed.SetActive(!doorOpen);
	    villaDoorOpen.SetActive(doorOpen);
	    
    }
}
