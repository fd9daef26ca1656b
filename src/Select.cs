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
				// infinity. Each band picks one unit step.
				float k = (dir.x)/(dir.y);
				if ((k) > 1)
					moveTo = new Vector2(0,1);
				else if (k>0 && k <= 1)
					moveTo = new Vector2(1,0);
				else if (k<0 && k >= -1)
					moveTo = new Vector2(0, -1);
				else if (k < -1)
					moveTo = new Vector2(-1, 0);
				// OnPointDown comes first so pos is refreshed before the step is added.
				Chess chessthis = transform.parent.GetComponent<Chess>();
				chessthis.OnPointDown();
				chessthis.Move(chessthis.pos.x+moveTo.x, chessthis.pos.y+moveTo.y);
			}
		}
	}

}
