/*
 * When an object tagged Player enters this object's 2D trigger, it fires the configured event. If
 * stop is set, it first retargets the player to its own current position.
 */
using UnityEngine;
using UnityEngine.Events;

public class SimpleTrigger : MonoBehaviour
{
    [SerializeField] private UnityEvent onEnter;
    private Collider2D triggerCollider;
    public bool stop;
    [SerializeField] private PlayerBehaviour playerBehaviour;

    void Start()
    {
        triggerCollider = GetComponent<Collider2D>();
        if (!triggerCollider)
        {
            Debug.LogWarning("SimpleTrigger missing Collider2D! " + name);
        }
        // The reference is only needed when stop is set, because OnTriggerEnter2D reads
        // playerBehaviour only then.
        if (stop && !playerBehaviour)
        {
            Debug.LogWarning("SimpleTrigger missing PlayerBehaviour! " + name);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            if (stop)
            {
                playerBehaviour.SetTarget(playerBehaviour.transform.position);
            }
            onEnter.Invoke();
        }
    }
}
