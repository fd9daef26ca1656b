/*
 * Piece whose pointer handlers do nothing while its Image alpha is under 0.9. A drop from a row
 * above zero keeps only the longer axis of the drag. It moves at most one cell from pos and is
 * clamped to columns 1–9 and rows 1–10 before Move.
 */
using UnityEngine;
using UnityEngine.UI;

public class Bin : Chess {
	public void OnPointDown()
	{
		if (GetComponent<Image>().color.a < 0.9)
			return;
		Vector2 mappos = background.OnPointDown(id, gameObject);
		pos.x =Mathf.Round(mappos.x);
		pos.y =Mathf.Round(mappos.y);
	}
	
	public void OnPointUp()
	{
		if (GetComponent<Image>().color.a < 0.9)
						return;
		background.OnPointUp();
		double x = transform.localPosition.x/GRIDSIZE + 5;
		double y = transform.localPosition.y/GRIDSIZE + 5.5;
		// For example, from pos (5,5) a drop at (7.2,5.4) keeps y = 5, rounds x to 7, then steps
		// it to 6.
		if (pos.y > 0)
			if (Mathf.Abs((float)x-pos.x) > Mathf.Abs((float)y-pos.y))
				y = pos.y;
			else 
				x = pos.x;
		float x1 = Mathf.Round((float)x);
		float y1 = Mathf.Round((float)y);
		if (pos.y > 0)
		{
			if (Mathf.Abs(x1-pos.x)>=1)
			{
				x1 = pos.x + Mathf.Sign(x1 - pos.x);
			}
			if (Mathf.Abs(y1-pos.y)>=1)
			{
				y1 = pos.y + Mathf.Sign(y1 - pos.y);
			}
			if (x1 < 1) x1 = 1;
			if (y1 < 1) y1 = 1;
			if (x1 > 9) x1 = 9;
			if (y1 > 10) y1 = 10;
		}
		Move(x1, y1);
		mousepos = new Vector2 (-1, -1);
	}

	public void OnPointDrag()
	{
		if (GetComponent<Image>().color.a < 0.9)
			return;
		mousepos = Input.mousePosition;
	}
}
