/*
 * Base board piece using 64-unit cells. Press takes the cell from Background, drag lets LateUpdate
 * pin the object to the pointer, and release converts the position back to a cell for Move. Move
 * accepts a cell only on the board and when Background.Round agrees; otherwise the piece snaps
 * back and the sound plays.
 */
using UnityEngine;


public class Chess : MonoBehaviour {

	protected Background background;
	protected int GRIDSIZE = 64;
	public Vector2 pos = new Vector2(0,0);
	/// <summary>
	/// (-1,-1) means no drag, so LateUpdate stops following the pointer.
	/// </summary>
	protected Vector2 mousepos;
	public int chessType;
	private AudioSource sound;
	protected int id;

	void Start () 
	{
		background = GameObject.Find("BackGround").GetComponent<Background>();
		sound = GetComponent<AudioSource>();
		mousepos = new Vector2(-1, -1);
		id = GetInstanceID();
	}

	public void setPos(Vector2 p) 
	{
		pos = p;
	}

	public void setType(int type)
	{
		chessType = type;
	}

	public void OnPointDown()
	{
		Vector2 mappos = background.OnPointDown(id, gameObject);
		pos.x =Mathf.Round(mappos.x);
		pos.y =Mathf.Round(mappos.y);
	}

	public void OnPointUp()
	{
		background.OnPointUp();
		// For example, local position (64,-32) gives cell (6,5).
		double x = transform.localPosition.x/GRIDSIZE + 5;
		double y = transform.localPosition.y/GRIDSIZE + 5.5;
		float x1 = Mathf.Round((float)x);
		float y1 = Mathf.Round((float)y);
		if (pos.y > 0)
		{
			// A drop 1–3 cells away is cut to one step, and a farther drop passes through
			// unchanged.
			if (Mathf.Abs(x1-pos.x)<=3 && Mathf.Abs(x1-pos.x)>=1)
			{
				x1 = pos.x + Mathf.Sign(x1 - pos.x);
			}

			if (Mathf.Abs(y1-pos.y)<=3 && Mathf.Abs(y1-pos.y)>=1)
			{
				y1 = pos.y + Mathf.Sign(y1 - pos.y);
			}
		}
		
		Move(x1, y1);
		mousepos = new Vector2 (-1, -1);
	}
	
	public void Move(float x1, float y1)
	{
		if (x1>=1 && x1<=9 && y1>=1 && y1<=10 && background.Round(pos.x, pos.y, x1, y1))
		{
			transform.localPosition = new Vector3((-5+x1)*GRIDSIZE, (-5.5f+y1)*GRIDSIZE, 0);
			pos.x = x1;
			pos.y = y1;
		}
		else
		{
			transform.localPosition = new Vector3((-5+pos.x)*GRIDSIZE, (-5.5f+pos.y)*GRIDSIZE, 0);
			sound.Play ();
		}
	}
	
	public void OnPointDrag () {
		mousepos = Input.mousePosition;
	}

	void LateUpdate () { 
		if (mousepos.x >=0 || mousepos.y >=0)
			transform.position = mousepos;
	}
}
