using UnityEngine;

/// <summary>
/// On-screen control marker; IsShowed follows its z, -5 when shown and -20 otherwise. The object is
/// never deactivated.
/// </summary>
public class GamePadButton
{
    public Vector3 RelativePosition;
    private GameObject tvGameObject;
    private GamePadButton.ControlSide currentFocusedControlSide;
    private float cameraMiddleX;
    public GamePadButton(GameObject prefab)
    {
        this.tvGameObject = (GameObject)GameObject.Instantiate(prefab, Vector3.forward, Quaternion.identity);

        this.MakeInvisible();
        // Screen middle in pixels, fixed at construction; a width of 1280 gives 640.
        this.cameraMiddleX = Screen.width / 2f;
    }

    public bool IsShowed { get; private set; }

    public void FocusOn(GamePadButton.ControlSide side)
    {
        this.currentFocusedControlSide = side;
    }

    public bool IsRightPosition(float screenXPos)
    {
        // Focus is Left until FocusOn is called. Left takes x below the middle; Right takes the
        // middle pixel and above.
        switch (this.currentFocusedControlSide)
        {
            case ControlSide.Left:
                return screenXPos < this.cameraMiddleX;
            case ControlSide.Right:
                return screenXPos >= this.cameraMiddleX;
            default: return false;
        }
    }

    public void MoveToPosition(Vector2 pos)
    {
        this.RelativePosition = pos;
        this.IsShowed = true;
        this.tvGameObject.transform.position = pos;
        this.tvGameObject.transform.position = new Vector3(this.tvGameObject.transform.position.x, this.tvGameObject.transform.position.y, -5);
    }

    public void MakeInvisible()
    {
        this.IsShowed = false;
        this.tvGameObject.transform.position = new Vector3(this.tvGameObject.transform.position.x, this.tvGameObject.transform.position.y, -20);
    }

    public enum ControlSide
    {
        Left = 0,
        Right = 1,
    }
}
