/*
 * Maps the right half of the screen into world coordinates through Camera.main, starting at column
 * Screen.width / 2, and tests world positions against it.
 */
using UnityEngine;

/// <summary>
/// Right half of the screen in world coordinates. CalculateCorners must run before IsInside.
/// </summary>
public class RightScreenHalf
{
    private Vector3 bottomLeft;
    private Vector3 bottomRight;
    private Vector3 topLeft;
    private Vector3 topRight;
    public Vector3 F679;

    public RightScreenHalf()
    {
    }

    public void CalculateCorners()
    {
        // Calculate corners for right area
        bottomLeft = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 2, 0));
        bottomRight = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0));
        topLeft = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height));
        topRight = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height));
    }

    public bool IsInside(Vector3 pos)
    {
        // Integer division puts the split at 540 for a width of 1081. Because the comparisons are
        // strict, points exactly on an edge count as outside.
        return bottomLeft.x < pos.x && bottomLeft.y < pos.y &&
               bottomRight.x > pos.x && bottomRight.y < pos.y &&
               topLeft.x < pos.x && topLeft.y > pos.y &&
               topRight.x > pos.x && topRight.y > pos.y;
    }
}
