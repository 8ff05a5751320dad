/*
 * Makes a 2D collider clickable. Hovering swaps the cursor sprite through a CursorManager. A click
 * runs the immediate actions and, when useTarget is set, either runs the on-target actions at once
 * if the player already touches the target child, or sends the player walking to the target
 * position. When the player later enters that target's trigger, the ClickableObjectTarget calls
 * triggerEntered, which fires the on-target actions only for the object clicked last and only if
 * the stored click point lies inside this collider. Start must run first to resolve the cursor,
 * player and target components.
 */
using UnityEngine;
using UnityEngine.Events;

public class ClickableObject : MonoBehaviour
{
	public int cursorId;
	public bool active = true;
	public bool useTarget;

	public Vector3Value lastClick;
	
	public GameObject cursor;
	public GameObject player;
	public Transform targetPosition;

	public UnityEvent immediateActions;
	public UnityEvent onTargetActions;
	
	private CursorManager cursorManager;
	private PlayerBehaviour playerBehaviour;
	private ClickableObjectTarget targetScript;
	private Collider2D thisCollider;
	
	/// <summary>
	/// Shared by all instances, so only the most recently clicked object reacts when the player
	/// reaches a target.
	/// </summary>
	private static ClickableObject lastClickedClickableObject;

    
    // Start is called before the first frame update
    void Start()
    {
	    thisCollider = GetComponent<Collider2D>();
	    
	    if (cursor != null)
	    {
		    if (cursor.scene != gameObject.scene)
		    {
			    Debug.LogError("Wrong Cursor!: " + name + " at scene: " + gameObject.scene.name);
		    }
		    cursorManager = cursor.GetComponent<CursorManager>();
	    }
        else
        {
	        Debug.LogError("Cursor not Found!: " + name + " at scene: " + gameObject.scene.name);
        }

        if (useTarget)
        {
	        if (player != null)
	        {
		        if (player.scene != gameObject.scene)
		        {
			        Debug.LogError("Wrong Manny!: " + name + " at scene: " + gameObject.scene.name);
		        }
		        playerBehaviour = player.GetComponent<PlayerBehaviour>();
	        }
	        else
	        {
		        Debug.LogError("Manny not Found!: " + name + " at scene: " + gameObject.scene.name);
	        }

	        if (targetPosition != null)
	        {
		        targetScript = targetPosition.gameObject.GetComponent<ClickableObjectTarget>();
		        if (targetScript == null)
		        {
					Debug.LogError("TargetScript missing!: " + name + " at scene: " + gameObject.scene.name);
		        }
	        }
	        else
	        {
		        Debug.LogError("Target not Found!: " + name + " at scene: " + gameObject.scene.name);
	        }
	        
	        // Hands the player to the target so its IsTouching check has a collider to compare
	        // with.
	        targetScript.SetManny(player);
        }
    }

    private void OnMouseEnter()
    {
	    if(active)
	    	cursorManager.SetCursor(cursorId);
    }

    private void OnMouseExit()
    {
	    if(active)
		    cursorManager.SetDefault();
    }

    private void OnMouseDown()
    {
	    if (active)
	    {
			lastClickedClickableObject = this;
		
		    immediateActions.Invoke();
		    if (useTarget)
		    {
			    // If the player already stands on the target, no walk is needed and the target
			    // actions run right away.
			    if (targetScript != null && targetScript.IsTouching())
			    {
				    onTargetActions.Invoke();
			    }
			    else
			    {
				    playerBehaviour.SetTarget(targetPosition.position);
			    }
		    }
	    
	    }
    }

    public void triggerEntered()
    {
	    if (active)
	    {
		    if (lastClickedClickableObject == this)
		    {
			    // lastClick is written by the cursor manager on each left press, so a later click
			    // outside this collider stops the pending actions from firing.
			    if (thisCollider.OverlapPoint(lastClick.value))
			    {
				    playerBehaviour.SetTarget(player.transform.position);
				    onTargetActions.Invoke();
			    }
		    }
	    }
    }

    
}
