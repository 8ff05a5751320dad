/*
 * Hides this crab at Start before the boss talk, or once theScaredCrab exceeds visibleWhenLarger;
 * e.g. with the default 2, values up to 2 stay visible.
 */
using UnityEngine;

public class ScaredCrabForestScript : MonoBehaviour
{
	[SerializeField] private Act1Variables act1Variables;
	
	[SerializeField] private int visibleWhenLarger=2;
    // Start is called before the first frame update
    void Start()
    {
	    if (!act1Variables.TalkedToBoss)
	    {
		    gameObject.SetActive(false);
		    
	    }

	    if (act1Variables.theScaredCrab > visibleWhenLarger)
	    {
		    gameObject.SetActive(false);
	    }
    }
}
