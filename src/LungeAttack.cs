using UnityEngine;
/// <summary>
/// Lunge attack: after Arm arms it, waits WaitFrames frames, then runs LungeFrames frames, the first half
/// moving one way and the second half back, checking damage once at the halfway point.
/// </summary>
public class LungeAttack : MonoBehaviour
{
    public float F174;
    public float CooldownSeconds;
    public int WaitFrames;
    public float LungeFrames;
    public bool IsArmed { get; private set; }
    private float halfDuration;
    public bool RotateDuringLunge;
    public bool MoveDuringLunge;
    private GameObject target;

    private float lastAttackTime;
    private int waitTicks;

    private bool attacking;
    private Vector3 startPosition;
    private int attackTicks;
    private Vector3 direction;
    private Vector3 targetPosition;

    private bool damageDealt;

    private EnemyHitReceiver carrier;

    private void Start()
    {
        // Midpoint of the attack in frames; with LungeFrames = 20 the direction flips once attackTicks
        // passes 10.
        halfDuration = LungeFrames / 2;
        carrier = GetComponent<EnemyHitReceiver>();
    }

    private void Update()
    {
        if (IsArmed && !attacking)
        {
            // Counts frames rather than seconds, so the wait scales with frame rate.
            if (waitTicks > WaitFrames)
            {
                StartAttack();
            }
            else
            {
                waitTicks++;
            }
        }
        if (attacking)
        {
            // Second half; direction points from target to start, so adding it moves back away
            // from the player.
            if (halfDuration < attackTicks)
            {
                if (RotateDuringLunge)
                {
                    transform.rotation = Quaternion.Euler(0, 0, transform.rotation.eulerAngles.z + 10);
                }
                if (MoveDuringLunge)
                {
                    transform.position += direction * 5 * Time.deltaTime;
                }
            }
            else
            {
                // Runs once per attack, at the midpoint, where the lunge is nearest the player;
                // damage is taken only if the carrier's MouthTriggered is set then.
                if (!damageDealt && attackTicks >= halfDuration)
                {
                    damageDealt = true;
                    if (carrier.MouthTriggered)
                    {
                        Debug.Log("Killed by " + transform.name);
                        GameManager.Instance.PlayerController.TakeHit();
                    }
                }
                if (RotateDuringLunge)
                {
                    transform.rotation = Quaternion.Euler(0, 0, transform.rotation.eulerAngles.z - 10);
                }
                if (MoveDuringLunge)
                {
                    transform.position -= direction * 5 * Time.deltaTime;
                }
            }
            // Total length is LungeFrames + 1 frames before IsArmed clears and the cooldown CooldownSeconds starts from
            // Time.time.
            if (LungeFrames < attackTicks)
            {
                attacking = false;
                IsArmed = false;
                lastAttackTime = Time.time;
            }
            else
            {
                attackTicks++;
            }
        }
    }

    private void StartAttack()
    {
        waitTicks = 0;
        startPosition = transform.position;
        // Target position is captured once; later player movement does not change the lunge path.
        targetPosition = target.transform.position;
        damageDealt = false;
        direction = startPosition - targetPosition;
        direction.Normalize();
        attackTicks = 0;
        attacking = true;
    }

    /// <summary>
    /// Ignored while already armed or within CooldownSeconds seconds of the last finished attack.
    /// </summary>
    public void Arm(GameObject player)
    {
        if (!IsArmed && Time.time > lastAttackTime + CooldownSeconds)
        {
            target = player;
            IsArmed = true;
        }
    }
}
