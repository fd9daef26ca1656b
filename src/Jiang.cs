/*
 * Piece that ignores release and drag once its row is above zero, so it stays put there. Otherwise
 * a drop is rounded to the nearest cell and passed to Move with no one-step limit.
 */
using UnityEngine;

public class Jiang : Chess {

    public void OnPointDown()
    {
        Vector2 mappos = background.OnPointDown(id, gameObject);
        pos.x = Mathf.Round(mappos.x);
        pos.y = Mathf.Round(mappos.y);
    }

    public void OnPointUp()
    {
        if (pos.y > 0)
            return;
        background.OnPointUp();
        double x = transform.localPosition.x / GRIDSIZE + 5;
        double y = transform.localPosition.y / GRIDSIZE + 5.5;
        float x1 = Mathf.Round((float)x);
        float y1 = Mathf.Round((float)y);
        Move(x1, y1);
        mousepos = new Vector2(-1, -1);
    }

    public void OnPointDrag()
    {
        if (pos.y > 0)
            return;
        mousepos = Input.mousePosition;
    }

}
