/*
 * Drives the Animator from the object's own movement by estimating velocity from the position
 * change since the previous frame and passing horizontal speed, squared speed and isOutside.
 */
using UnityEngine;

public class MannyAnimationHandler : MonoBehaviour
{
    Animator animator;
    public bool isOutside;
    Collider2D thisCollider;

    float prevX;
    float prevY;

    //change in x per sec
    float dx;
    float dy;

    // Start is called before the first frame update
    void Start()
    {
        prevX = gameObject.transform.position.x;
        prevY = gameObject.transform.position.y;
        dx = 0f;
        dy = 0f;

        animator = GetComponent<Animator>();
        thisCollider = GetComponent<Collider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Guards the division; while time is paused, speed reads zero and the last position is
        // kept.
        if(Time.deltaTime != 0)
        {
            float x = gameObject.transform.position.x;
            float y = gameObject.transform.position.y;
            dx = (x - prevX)/Time.deltaTime;
            dy = (y - prevY)/Time.deltaTime;
            prevX = x;
            prevY = y;
        } else {
            dx = 0f;
            dy = 0f;
        }

        animator.SetFloat("xSpeed", dx);
        // Squared magnitude, no square root: dx 3 and dy 4 give 25, not 5.
        animator.SetFloat("Speed", dx*dx + dy*dy);
        animator.SetBool("isOutside", isOutside);
    }
}
