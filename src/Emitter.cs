/*
 * Runs a ranged attack as a per-frame state machine. AdvanceCooldown counts idle frames until
 * CanAttack is true, and BeginAttack stores the firing rotation and zeroes that count. Each
 * AdvanceAttack call then steps through down-time, a wind-up that turns the owner by
 * rotationFactor per frame, one projectile spawned from the pool at the owner's position, and a
 * recovery that turns it back. The sequence ends in StopAttack, which clears the phase counters.
 * AdvanceAttack does not check IsAttacking itself.
 */
using UnityEngine;

/// <summary>
/// Projectile attack: AdvanceCooldown counts up the cooldown, BeginAttack arms, and AdvanceAttack steps down-time, wind-up,
/// fire and recovery frames.
/// </summary>
public class Emitter
{
    public bool IsAttacking { get; private set; }
    private ObjectPool projectilePool;
    private Quaternion attackRotation;
    private bool fired;

    private int downTicks;
    private int windUpTicks;

    private int recoverTicks;


    private int cooldownTicks;
    private int downTime;
    private int cooldown;
    private int attackRotationTicks;
    private float rotationFactor;

    private Transform owner;
    private EnemyHitReceiver carrier;

    public Emitter(int cooldown, int downTime, Transform transform, EnemyHitReceiver carrierScript, int attackRotationTicks, float rotationFactor)
    {
        this.cooldown = cooldown;
        this.downTime = downTime;
        owner = transform;
        carrier = carrierScript;
        this.attackRotationTicks = attackRotationTicks;
        this.rotationFactor = rotationFactor;
        projectilePool = GameManager.Instance.Pools.EnemyBulletSpawner;
    }


    public void BeginAttack(Quaternion rotation)
    {
        IsAttacking = true;
        attackRotation = rotation;
        cooldownTicks = 0;
    }

    public void AdvanceCooldown()
    {
        // Counting pauses during an attack and stops at cooldown, so after BeginAttack zeroes it,
        // CanAttack turns true only after cooldown idle calls.
        if (!IsAttacking && cooldown > cooldownTicks)
        {
            cooldownTicks++;
        }
    }

    public void StopAttack()
    {
        IsAttacking = false;
        downTicks = 0;
        windUpTicks = 0;
        fired = false;
        recoverTicks = 0;
    }

    /// <summary>
    /// With downTime 2 and attackRotationTicks 3, calls 1–2 count down-time, calls 3–5 wind up,
    /// call 6 fires and starts recovery, calls 7–8 recover and call 9 stops, leaving the owner at
    /// its starting z angle.
    /// </summary>
    public void AdvanceAttack()
    {
        if (downTime <= downTicks)
        {
            if (attackRotationTicks <= windUpTicks)
            {
                // Guards against firing on every recovery frame; cleared only by StopAttack.
                if (!fired)
                {
                    projectilePool.Spawn(owner.position, attackRotation);
                }

                fired = true;
                if (attackRotationTicks <= recoverTicks)
                {
                    StopAttack();
                }
                else
                {
                    owner.rotation = Quaternion.Euler(0, 0, owner.rotation.eulerAngles.z + rotationFactor);
                    recoverTicks++;
                }
            }
            else
            {
                windUpTicks++;
                owner.rotation = Quaternion.Euler(0, 0, owner.rotation.eulerAngles.z - rotationFactor);
            }
        }
        else
        {
            downTicks++;
        }
    }

    public bool CanAttack()
    {
        return cooldown <= cooldownTicks;
    }
}
