/*
 * Drives an enemy that roams, chases the player and makes melee attacks. Handlers on an
 * EventsControllerListener run per frame, and OnStart wires up the player, the view bounds, the
 * hit receiver and a MeleeAttack. Each update picks one behaviour in priority order: pause, an
 * attack in progress, starting an attack when the mouth trigger is set, dashing, chasing while
 * visible, or roaming. Chasing zombies enter the player's Chasers list, capped at five, and leave
 * it through StopChasing, including on disable.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZombieMovement : EventsController
{
    private PlayerController player;
    private EnemyHitReceiver carrier;
    private ViewBounds bounds;
    private Vector3 direction;
    private Quaternion rotation;
    private int pauseTicks;
    private bool chasing;
    public float BaseSpeed;
    private float speed;
    private float chaseSpeed;
    private MeleeAttack attack;
    public int AttackCooldown;
    public int AttackDelay;
    private int rotationTicks;
    private float rotationOffset;

    private bool rotateLeft;

    private bool dashing;
    /// <summary>
    /// Handlers are attached to an EventsControllerListener relay, added if absent, so this class gets Unity callbacks
    /// through its events.
    /// </summary>
    protected override void InitEvents()
    {
        EventsControllerListener script = GetComponent<EventsControllerListener>();
        if (script == null)
        {
            script = gameObject.AddComponent<EventsControllerListener>();
        }
        script.OnDisableExecuted += HandleDisable;
        script.OnEnableExecuted += HandleEnable;
        script.OnTriggerEnter2DExecuted += HandleTriggerEnter;
        script.OnUpdateExecuted += HandleUpdate;
    }
    protected override void OnStart()
    {
        player = GameManager.Instance.PlayerController;
        bounds = GameManager.Instance.CameraView;
        carrier = GetComponent<EnemyHitReceiver>();
        carrier.OnDamageTaken += HandleDamageTaken;
        attack = new MeleeAttack(AttackCooldown, AttackDelay, transform, carrier, 20, 3);
    }
    public void AddSpeed(float speedToAdd)
    {
        // Adds the same amount to both, so the 1.5 ratio is lost: speed 0.5 and chaseSpeed 0.75
        // plus 0.2 become 0.7 and 0.95. The next enable rerolls both and drops the bonus.
        speed += speedToAdd;
        chaseSpeed += speedToAdd;
    }

    private void HandleDamageTaken(int damageTaken)
    {
        // Hits stack pause time, so two hits in a row freeze the zombie for 20 frames;
        // SetPauseTicks instead replaces the count.
        pauseTicks += 10;
    }

    private void HandleDisable()
    {
        // Leaving the player's chaser list first keeps Chasers's count accurate while disabled.
        StopChasing();
        ResetAttack();
    }

    private void HandleEnable()
    {
        RandomizeDirection();
        RandomizeSpeed();
        ResetAttack();
    }

    private void ResetAttack()
    {
        // attack exists only after OnStart, so an enable before it skips the reset.
        if (attack != null)
        {
            carrier.MouthTriggered = false;
            carrier.IsVisible = false;
            attack.StopAttack();
        }
    }

    private void RandomizeSpeed()
    {
        speed = BaseSpeed * Random.Range(0.8f, 1.5f);
        // Chase and dash speed is always 1.5 times the roaming speed; with BaseSpeed = 0.5 roaming lies
        // in 0.4–0.75.
        chaseSpeed = speed * 1.5f;
    }

    private void RandomizeDirection()
    {
        // Integer range excludes 360, so headings lie in 0–359 degrees.
        int degrees = Random.Range(0, 360);
        float angle = degrees * Mathf.Deg2Rad;
        direction = new Vector3(Mathf.Sin(angle) * -1, Mathf.Cos(angle), 0);
        rotation = Quaternion.AngleAxis(degrees, Vector3.forward);
        transform.rotation = rotation;
    }

    private void HandleTriggerEnter(Collider2D col)
    {
        // A dash keeps its heading through other zombies and ends only at a wall or when a chase
        // starts.
        if (col.tag == GameStrings.ZombieTag && !dashing)
        {
            RandomizeDirection();
        }
    }

    public void SetPauseTicks(int steps)
    {
        pauseTicks = steps;
    }

    private void HandleUpdate()
    {
        // A pause skips the whole frame, including cooldown counting and the wobble.
        if (pauseTicks > 0)
        {
            pauseTicks--;
            return;
        }

        attack.AdvanceCooldown();

        if (attack.IsAttacking)
        {
            attack.AdvanceAttack();
        }
        else if (carrier.MouthTriggered && player.CurrentState == PlayerController.GameState.Playing)
        {
            // If the cooldown is not done, no other branch runs, so the zombie stands still this
            // frame while its mouth trigger stays set.
            if (attack.CanAttack())
            {
                attack.BeginAttack(player);
            }
        }
        else if (dashing)
        {
            // Chasers caps chasers at 5; extras keep dashing or roaming instead.
            if (carrier.IsVisible && player.CurrentState == PlayerController.GameState.Playing && player.Chasers.Count < 5)
            {
                StartChasing();
            }
            else
            {
                Move();
            }
        } else if (carrier.IsVisible && player.CurrentState == PlayerController.GameState.Playing)
        {
            if (chasing)
            {
                // Re-aimed at the player every frame. LookRotation turns the up axis toward the
                // player, and this replaces the wobble, which is skipped while chasing.
                direction = player.transform.position - transform.position;
                direction.Normalize();
                Vector3 newPos = transform.position + direction * chaseSpeed * Time.deltaTime;
                newPos = ScreenHelper.WrapPosition(newPos, bounds);
                transform.position = newPos;
                transform.rotation = Quaternion.LookRotation(Vector3.forward, direction);
            }
            else
            {
                if (player.Chasers.Count < 5)
                {
                    StartChasing();
                }
                else
                {
                    Move();
                }
            }
        }
        else
        {
            if (chasing)
            {
                StopChasing();
            }
            // direction is not rerolled here, so a zombie that loses the player keeps roaming
            // along its last chase heading.
            Move();
        }

        //extra roatation
        if (rotationTicks > 10 && !chasing)
        {
            if (rotationOffset > 6)
            {
                rotateLeft = !rotateLeft;
                rotationOffset = 0;
            }
            else
            {
                rotationOffset += 3;
            }
            // Unlike MenuRoamer, the base heading is taken from direction, so the wobble follows
            // whatever heading chasing or a bump left.
            rotation = Quaternion.LookRotation(Vector3.forward, direction);
            if (rotateLeft)
            {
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

    public void StartDashing()
    {
        // Only sets the flag; Move then uses chaseSpeed until a wall is hit.
        dashing = true;
    }

    private void StartChasing()
    {
        dashing = false;
        chasing = true;
        // Registers as a chaser; StopChasing must remove it again or the count stays inflated.
        player.Chasers.Add(this);
    }

    public void StopChasing()
    {
        // player is set in OnStart, so a disable before it has no list to leave.
        if (player != null)
        {
            player.Chasers.Remove(this);
        }
        chasing = false;
    }

    private void Move()
    {
        Vector3 newPos = transform.position;
        newPos += direction * (!dashing ? speed : chaseSpeed) * Time.deltaTime;
        bool hitWall = false;
        newPos = ScreenHelper.WrapAndReport(newPos, bounds, out hitWall);
        // A reported wall hit ends a dash, so later steps use the roaming speed.
        if (hitWall && dashing)
        {
            dashing = false;
        }
        transform.position = newPos;
    }
}
