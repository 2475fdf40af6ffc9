using UnityEngine;

/// <summary>
/// Two virtual sticks. Each claims the first touch that begins or moves in its own screen area,
/// then follows that finger.
/// </summary>
public class T110
{
    /// <summary>
    /// Aim finger id. It keeps its value after release; F649 says whether the finger is still held.
    /// </summary>
    public int? F648;
    public bool F649;
    public Vector3 F650;
    public Vector3 F651;
    public int? F652;
    public bool F653;
    public Vector3 F654;
    public Vector3 F655;
    private GamePadButton aimStick;
    private GamePadButton movementStick;

    public T110(GameObject aimPrefab, GameObject movementPrefab)
    {
        aimStick = new GamePadButton(aimPrefab);
        movementStick = new GamePadButton(movementPrefab);
    }

    public void M241()
    {
        aimStick.FocusOn(GamePadButton.ControlSide.Right);
        movementStick.FocusOn(GamePadButton.ControlSide.Left);
    }

    public void M242()
    {
        bool isAimFingerPresent = false;
        bool isMovementFingerPresent = false;

        if (Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                Vector2 touchPosition = Camera.main.ScreenToWorldPoint(touch.position);

                // A stick takes a finger only when free, so later touches in the same area are
                // ignored.
                if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
                {
                    if (aimStick.IsRightPosition(touch.position.x) && !F649)
                    {
                        F649 = true;
                        F648 = touch.fingerId;
                        aimStick.MoveToPosition(touchPosition);
                    }

                    if (movementStick.IsRightPosition(touch.position.x) && !F653)
                    {
                        F653 = true;
                        F652 = touch.fingerId;
                        movementStick.MoveToPosition(touchPosition);
                    }

                    // Set present flag
                    if (touch.fingerId == F648)
                    {
                        isAimFingerPresent = true;
                    }
                    if (touch.fingerId == F652)
                    {
                        isMovementFingerPresent = true;
                    }
                }

                if (F649)
                {
                    if (touch.fingerId == F648)
                    {
                        // Stick origin and current finger point, both in world coordinates.
                        F650 = new Vector3(aimStick.RelativePosition.x, aimStick.RelativePosition.y);
                        F651 = new Vector3(touchPosition.x, touchPosition.y);
                    }
                }

                if (F653)
                {
                    if (touch.fingerId == F652)
                    {
                        F654 = new Vector3(movementStick.RelativePosition.x, movementStick.RelativePosition.y);
                        F655 = new Vector3(touchPosition.x, touchPosition.y);
                    }
                }
            }
        }

        // Reset aim if finger is no longer present
        if (!isAimFingerPresent)
        {
            F649 = false;
            if (aimStick.IsShowed)
            {
                aimStick.MakeInvisible();
            }
        }

        // Reset movement if finger is no longer present
        if (!isMovementFingerPresent)
        {
            F653 = false;
            if (movementStick.IsShowed)
            {
                movementStick.MakeInvisible();
            }
        }
    }

    /// <summary>
    /// Releases both sticks. It runs during game over so no input carries over.
    /// </summary>
    public void M243()
    {
        // Ensure found touches for aim do not move to arena
        if (aimStick.IsShowed)
        {
            aimStick.MakeInvisible();
        }

        // Ensure found touches for movement do not move to arena
        if (movementStick.IsShowed)
        {
            movementStick.MakeInvisible();
        }
    }
}
