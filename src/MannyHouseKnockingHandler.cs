/*
 * Plays a knock every 3 to 4 whole seconds, since the integer Range excludes 5, until doorDialog
 * becomes true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MannyHouseKnockingHandler : MonoBehaviour
{
	[SerializeField] private Act1Variables act1variables;
	[SerializeField] private AudioSource audioSource;
    private void OnEnable()
    {
        if(!act1variables.doorDialog)
	        StartCoroutine(PlayKnocks());
    }

    IEnumerator PlayKnocks()
    {
	    while (!act1variables.doorDialog)
	    {
		    yield return new WaitForSeconds(Random.Range(3, 5));
		    // Rechecked after the wait so no knock plays once the door dialog has happened.
		    if (!act1variables.doorDialog)
		    {
				audioSource.Play();
		    }
	    }
    }
}
