using UnityEngine;

public class PlayerBehaviour : MonoBehaviour
{
	public float speed = 3f;
	private Vector3 target;

	private void Awake()
	{
		// Until a target is set, he stays where he is.
		target = transform.position;
	}

	public void SetTarget(Vector3 target)
	{
		this.target = target;
	}

	void Update()
	{
		// Scaled time, so a paused time scale stops him.
		transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
	}
}
