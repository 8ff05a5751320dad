/*
 * Trigger child of a ClickableObject: it notifies the parent's ClickableObject when an object
 * tagged Player enters, and reports whether the collider set by SetManny is touching it.
 */
using UnityEngine;

public class ClickableObjectTarget : MonoBehaviour
{

	protected ClickableObject clickableObject;
	protected Collider2D playerCollider;
	protected Collider2D thisCollider;
	
	// Start is called before the first frame update
	void Start()
	{
		clickableObject = transform.parent.GetComponent<ClickableObject>();
		thisCollider = GetComponent<Collider2D>();
		
	}

	private void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.gameObject.CompareTag("Player"))
		{
			clickableObject.triggerEntered();
		} 
	}

	public bool IsTouching()
	{
		// Without SetManny there is nothing to compare, so it logs and reports not touching.
		if (playerCollider == null)
		{
			Debug.LogError("Manny not Set!");
			return false;
		}
		
		return thisCollider.IsTouching(playerCollider);
	}

	public void SetManny(GameObject manny)
	{
		playerCollider = manny.GetComponent<Collider2D>();
	}
}
