using UnityEngine;
/// <summary>
/// Lunge attack: after M102 arms it, waits F176 frames, then runs F177 frames, the first half
/// moving one way and the second half back, checking damage once at the halfway point.
/// </summary>
public class T58 : MonoBehaviour
{
    public float F174;
    public float F175;
    public int F176;
    public float F177;
    public bool P42 { get; private set; }
    private float halfDuration;
    public bool F179;
    public bool F180;
    private GameObject target;

    private float lastAttackTime;
    private int waitTicks;

    private bool attacking;
    private Vector3 startPosition;
    private int attackTicks;
    private Vector3 direction;
    private Vector3 targetPosition;

    private bool damageDealt;

    private T57 carrier;

    private void Start()
    {
        // Midpoint of the attack in frames; with F177 = 20 the direction flips once attackTicks
        // passes 10.
        halfDuration = F177 / 2;
        carrier = GetComponent<T57>();
    }

    private void Update()
    {
        if (P42 && !attacking)
        {
            // Counts frames rather than seconds, so the wait scales with frame rate.
            if (waitTicks > F176)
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
                if (F179)
                {
                    transform.rotation = Quaternion.Euler(0, 0, transform.rotation.eulerAngles.z + 10);
                }
                if (F180)
                {
                    transform.position += direction * 5 * Time.deltaTime;
                }
            }
            else
            {
                // Runs once per attack, at the midpoint, where the lunge is nearest the player;
                // damage is taken only if the carrier's P37 is set then.
                if (!damageDealt && attackTicks >= halfDuration)
                {
                    damageDealt = true;
                    if (carrier.P37)
                    {
                        Debug.Log("Killed by " + transform.name);
                        T106.P181.P191.M213();
                    }
                }
                if (F179)
                {
                    transform.rotation = Quaternion.Euler(0, 0, transform.rotation.eulerAngles.z - 10);
                }
                if (F180)
                {
                    transform.position -= direction * 5 * Time.deltaTime;
                }
            }
            // Total length is F177 + 1 frames before P42 clears and the cooldown F175 starts from
            // Time.time.
            if (F177 < attackTicks)
            {
                attacking = false;
                P42 = false;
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
    /// Ignored while already armed or within F175 seconds of the last finished attack.
    /// </summary>
    public void M102(GameObject player)
    {
        if (!P42 && Time.time > lastAttackTime + F175)
        {
            target = player;
            P42 = true;
        }
    }
}
