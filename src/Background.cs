using UnityEngine;

public class Background : MonoBehaviour {

	// Which cells of the 9 by 10 grid hold a piece, indexed [column, row] from 1.
	bool[,] taken = new bool[10, 11];

	public Vector2 OnPointDown(int id, GameObject piece)
	{
		Vector3 p = piece.transform.localPosition;
		return new Vector2(p.x/64 + 5, p.y/64 + 5.5f);
	}

	public bool Round(float x, float y, float x1, float y1)
	{
		if (taken[(int)x1, (int)y1])
			return false;
		// Rows of 0 or less are the tray, which the board does not keep.
		if (y > 0)
			taken[(int)x, (int)y] = false;
		taken[(int)x1, (int)y1] = true;
		return true;
	}

	public void OnPointUp()
	{
	
	}
}
