/*
 * Makes a crab blink at random intervals by firing the animator's blink trigger from a coroutine
 * started on enable, and restores the sprite captured in Awake on enable and disable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CrabBlinkingManager : MonoBehaviour
{
	public bool active=true;
    private Animator animator;
    
    private SpriteRenderer spriteRenderer;
    private Sprite initialSprite;

    private void Awake()
    {
	    animator = GetComponent<Animator>();
	    
	    spriteRenderer = GetComponent<SpriteRenderer>();
	    initialSprite = spriteRenderer.sprite;
    }

    private void OnEnable()
    {
	    spriteRenderer.sprite = initialSprite;
		    
	    if (active)
		    StartCoroutine(Blink());
	    
    }

    private void OnDisable()
    {
	    spriteRenderer.sprite = initialSprite;
		    
	    
    }

    IEnumerator Blink()
    {
	    while (active)
	    {
		    // The integer Range excludes its maximum, so each wait is 3 to 7 whole seconds.
		    yield return new WaitForSeconds(Random.Range(3, 8));
		    animator.SetTrigger("blink");
	    }
    }
}
