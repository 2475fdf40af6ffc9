/*
 * Turns raw screen touches into two virtual sticks, one for aiming and one for movement, each
 * shown through a GamePadButton. ReadTouches is meant to run every frame. A touch on a stick's
 * side claims that stick when it is free, and the stick's origin and the finger's world point are
 * then copied into the public fields. A stick whose finger is gone is released and hidden.
 * PlaceSticks sets each stick's side, and ReleaseSticks hides both sticks without changing the
 * touch flags.
 */
using UnityEngine;

public class TouchControl
{
    /// <summary>
    /// Aim finger id. It keeps its value after release; IsAimTouched says whether the finger is still held.
    /// </summary>
    public int? AimFingerId;
    public bool IsAimTouched;
    public Vector3 AimStickOrigin;
    public Vector3 AimTouchPoint;
    public int? MoveFingerId;
    public bool IsMoveTouched;
    public Vector3 MoveStickOrigin;
    public Vector3 MoveTouchPoint;
    private GamePadButton aimStick;
    private GamePadButton movementStick;

    public TouchControl(GameObject aimPrefab, GameObject movementPrefab)
    {
        aimStick = new GamePadButton(aimPrefab);
        movementStick = new GamePadButton(movementPrefab);
    }

    public void PlaceSticks()
    {
        aimStick.FocusOn(GamePadButton.ControlSide.Right);
        movementStick.FocusOn(GamePadButton.ControlSide.Left);
    }

    /// <summary>
    /// A finger counts as present only in the Began, Moved or Stationary phases, so an Ended or
    /// Canceled touch releases its stick within the same call.
    /// </summary>
    public void ReadTouches()
    {
        bool isAimFingerPresent = false;
        bool isMovementFingerPresent = false;

        if (Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                Vector2 touchPosition = Camera.main.ScreenToWorldPoint(touch.position);

                if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
                {
                    // IsRightPosition gets the screen x, not the world point. The !IsAimTouched
                    // check keeps a second finger from taking over a stick that is already held.
                    if (aimStick.IsRightPosition(touch.position.x) && !IsAimTouched)
                    {
                        IsAimTouched = true;
                        AimFingerId = touch.fingerId;
                        aimStick.MoveToPosition(touchPosition);
                    }

                    if (movementStick.IsRightPosition(touch.position.x) && !IsMoveTouched)
                    {
                        IsMoveTouched = true;
                        MoveFingerId = touch.fingerId;
                        movementStick.MoveToPosition(touchPosition);
                    }

                    // Set present flag
                    if (touch.fingerId == AimFingerId)
                    {
                        isAimFingerPresent = true;
                    }
                    if (touch.fingerId == MoveFingerId)
                    {
                        isMovementFingerPresent = true;
                    }
                }

                // This runs for touches in any phase, so on the release frame the point is still
                // updated before the stick is reset below.
                if (IsAimTouched)
                {
                    if (touch.fingerId == AimFingerId)
                    {
                        AimStickOrigin = new Vector3(aimStick.RelativePosition.x, aimStick.RelativePosition.y);
                        AimTouchPoint = new Vector3(touchPosition.x, touchPosition.y);
                    }
                }

                if (IsMoveTouched)
                {
                    if (touch.fingerId == MoveFingerId)
                    {
                        MoveStickOrigin = new Vector3(movementStick.RelativePosition.x, movementStick.RelativePosition.y);
                        MoveTouchPoint = new Vector3(touchPosition.x, touchPosition.y);
                    }
                }
            }
        }

        // Reset aim if finger is no longer present
        if (!isAimFingerPresent)
        {
            IsAimTouched = false;
            if (aimStick.IsShowed)
            {
                aimStick.MakeInvisible();
            }
        }

        // Reset movement if finger is no longer present
        if (!isMovementFingerPresent)
        {
            IsMoveTouched = false;
            if (movementStick.IsShowed)
            {
                movementStick.MakeInvisible();
            }
        }
    }

    /// <summary>
    /// This only hides the sticks. IsAimTouched and IsMoveTouched keep their values until
    /// ReadTouches sees that the fingers are gone.
    /// </summary>
    public void ReleaseSticks()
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
