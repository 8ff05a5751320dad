using UnityEngine;

public class Act1MessengerCrab : MonoBehaviour
{
	
	public Act1Variables act1Variables;
    // Start is called before the first frame update
    void Start()
    {
	    // Hidden once the door dialog has happened; checked only at start.
	    if (act1Variables.doorDialog)
	    {
		    gameObject.SetActive(false);
	    }
	    
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
