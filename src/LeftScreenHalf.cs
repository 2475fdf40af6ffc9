using UnityEngine;

/// <summary>
/// Left half of the screen in world coordinates. CalculateCorners must run before IsInside.
/// </summary>
public class LeftScreenHalf
{
    private Vector3 bottomLeft;
    private Vector3 bottomRight;
    private Vector3 topLeft;
    private Vector3 topRight;
    public Vector3 F684;

    public LeftScreenHalf()
    {
    }

    public void CalculateCorners()
    {
        // Calculate corners for left area
        bottomLeft = Camera.main.ScreenToWorldPoint(new Vector3(0, 0));
        bottomRight = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 2, 0));
        topLeft = Camera.main.ScreenToWorldPoint(new Vector3(0, Screen.height));
        topRight = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height));
    }

    public bool IsInside(Vector3 pos)
    {
        // Comparisons are strict, so the midline belongs to neither this area nor RightScreenHalf's.
        return bottomLeft.x < pos.x && bottomLeft.y < pos.y &&
               bottomRight.x > pos.x && bottomRight.y < pos.y &&
               topLeft.x < pos.x && topLeft.y > pos.y &&
               topRight.x > pos.x && topRight.y > pos.y;
    }
}
