/*
 * Moves a menu decoration in a straight line at a randomized speed, wraps it around the camera
 * bounds and gives it a small periodic wobble. Handlers are hooked onto an
 * EventsControllerListener, which is added if absent. Each enable picks a new heading and speed,
 * touching a zombie-tagged trigger picks a new heading, and each update moves and wobbles the
 * object.
 */
using UnityEngine;
using System;

public class MenuRoamer : EventsController
{
    public float BaseSpeed;

    private ViewBounds bounds;

    private Vector3 direction;
    private Quaternion rotation;

    private int rotationTicks;
    private float rotationOffset;

    private bool rotateLeft;

    private float speed;

    protected override void InitEvents()
    {
        EventsControllerListener script = GetComponent<EventsControllerListener>();
        if (script == null)
        {
            script = gameObject.AddComponent<EventsControllerListener>();
        }
        script.OnEnableExecuted += HandleEnable;
        script.OnTriggerEnter2DExecuted += HandleTriggerEnter;
        script.OnUpdateExecuted += HandleUpdate;
    }

    protected override void OnStart()
    {
        // Bounds are read once at start; later changes to Vars's bounds are not seen.
        bounds = Vars.Instance.CameraBounds;
    }

    private void HandleEnable()
    {
        RandomizeDirection();
        RandomizeSpeed();
    }

    private void RandomizeSpeed()
    {
        // Varies the set speed afresh on each enable: 0.5 gives 0.4–0.6.
        speed = BaseSpeed * UnityEngine.Random.Range(0.8f, 1.2f);
    }

    private void RandomizeDirection()
    {
        int degrees = UnityEngine.Random.Range(0, 360);
        float angle = degrees * Mathf.Deg2Rad;
        // (-sin, cos) is the up vector turned by degrees about z, matching the rotation below, so
        // the sprite faces its path; 90 gives (-1, 0), leftward.
        direction = new Vector3(Mathf.Sin(angle) * -1, Mathf.Cos(angle), 0);
        rotation = Quaternion.AngleAxis(degrees, Vector3.forward);
        transform.rotation = rotation;
    }

    private void HandleTriggerEnter(Collider2D col)
    {
        if (col.tag == GameStrings.ZombieTag)
        {
            RandomizeDirection();
        }
    }

    private void HandleUpdate()
    {
        Move();
    }

    private void Move()
    {
        Vector3 newPos = transform.position;
        newPos += direction * speed * Time.deltaTime;
        newPos = ScreenHelper.WrapPosition(newPos, bounds);
        transform.position = newPos;

        //extra roatation
        if (rotationTicks > 10)
        {
            // The wobble applies on every 12th frame, once rotationTicks reaches 11. The offset
            // runs 3, 6, 9, then resets to 0 and flips side, so the angle swings between 6 degrees
            // below and 9 above the heading.
            if (rotationOffset > 6)
            {
                rotateLeft = !rotateLeft;
                rotationOffset = 0;
            }
            else
            {
                rotationOffset += 3;
            }
            if (rotateLeft)
            {
                // rotation turns only about z, so eulerAngles.magnitude is its heading in degrees.
                transform.rotation = Quaternion.AngleAxis(rotation.eulerAngles.magnitude + rotationOffset, Vector3.forward);
            }
            else
            {
                transform.rotation = Quaternion.AngleAxis(rotation.eulerAngles.magnitude + 3 + rotationOffset * -1, Vector3.forward);
            }
            rotationTicks = 0;
        }
        else
        {
            rotationTicks++;
        }
        //end extra roatation
    }
}
