using UnityEngine;

public class CursorManager : MonoBehaviour
{
	public Sprite[] cursors ;
	private SpriteRenderer spriteRenderer;

	public int defaultCursor;
	public Vector3Value lastClick;

	private void Awake()
	{
		spriteRenderer = GetComponent<SpriteRenderer>();
		spriteRenderer.sprite = cursors[defaultCursor];

		// Hides the system cursor; this sprite follows the mouse instead.
		Cursor.visible = false ;
	}

	private void OnEnable()
	{
		spriteRenderer.sprite = cursors[defaultCursor];//por si en la escena previa estaba en otro modo de cursor
	}

	void Update()
	{
		// Repeated every frame so the system cursor stays hidden even if something shows it again.
		Cursor.visible = false ;
		//picking up on mouse position
		Vector2 mousePos= Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position = mousePos;
		//for use in the cursor clickable areas
		if (Input.GetMouseButtonDown(0))
		{
			// Every left click is recorded, not only clicks on clickable objects; ClickableObject
			// tests it against its collider.
			lastClick.value = mousePos;
		}
	}

	public void SetCursor(int i)
	{
		spriteRenderer.sprite = cursors[i];
	}

	public void SetDefault()
	{
		SetCursor(defaultCursor);
	}

}
