using UnityEngine;

public class Select : MonoBehaviour {

	Vector3 first;
	Vector3 second;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void OnGUI()
	{
		if (Event.current.type == EventType.MouseDown)
		{
			first = Event.current.mousePosition;
		}
		if (Event.current.type == EventType.MouseUp)
		{
			second = Event.current.mousePosition;
			Vector2 dir = second - first;
			if (dir.magnitude > 1)
			{
				Vector2 moveTo = new Vector2(0,0);
				// This is the swipe slope. A purely horizontal swipe divides by zero and gives
				// infinity. A swipe mostly across (|k| > 1) steps one column toward dir.x, any
				// other one row, up on the screen being row + 1.
				float k = (dir.x)/(dir.y);
				if (Mathf.Abs(k) > 1)
					moveTo = new Vector2(Mathf.Sign(dir.x), 0);
				else
					moveTo = new Vector2(0, -Mathf.Sign(dir.y));
				// OnPointDown comes first so pos is refreshed before the step is added.
				Chess chessthis = transform.parent.GetComponent<Chess>();
				chessthis.OnPointDown();
				chessthis.Move(chessthis.pos.x+moveTo.x, chessthis.pos.y+moveTo.y);
			}
		}
	}

}
