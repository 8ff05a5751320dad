/*
 * Starts the noble crab's walk-away animation by setting the animator's "walk away" flag.
 */
using UnityEngine;

public class MainPlazaNobleCrabAnimationStart : MonoBehaviour
{
	[SerializeField] private Animator animator;
	
    public void StartAnimation()
    {
	    animator.SetBool("walk away",true);
    }
}
