/*
 * Runs an enemy's melee attack as a sequence of ticks. BeginAttack picks the target and empties
 * the cooldown. Each AdvanceAttack call then steps through a waiting phase, a wind-up that turns
 * the carrier back, and a swing that turns it forward again, after which StopAttack resets the
 * phase counters. AdvanceCooldown refills the cooldown only while no attack runs, and CanAttack
 * reports when it is full.
 */
using UnityEngine;

public class MeleeAttack
{
    private PlayerController targetPlayer;
    private bool hasHit;
    private int downTicks;
    private int windUpTicks;
    private int swingTicks;
    private int cooldownTicks;
    private int downTime;
    private int cooldown;
    private int attackRotationTicks;
    private float rotationFactor;
    private Transform carrierTransform;
    private EnemyHitReceiver carrierScript;

    public MeleeAttack(int cooldown, int downTime, Transform transform, EnemyHitReceiver carrierScript, int attackRotationTicks, float rotationFactor)
    {
        this.cooldown = cooldown;
        this.downTime = downTime;
        carrierTransform = transform;
        this.carrierScript = carrierScript;
        this.attackRotationTicks = attackRotationTicks;
        this.rotationFactor = rotationFactor;
    }

    public bool IsAttacking { get; private set; }

    public void BeginAttack(PlayerController player)
    {
        IsAttacking = true;
        targetPlayer = player;
        // Starting an attack empties the cooldown, so CanAttack stays false until it refills.
        cooldownTicks = 0;
    }

    public void AdvanceCooldown()
    {
        if (IsAttacking == false && cooldown > cooldownTicks)
        {
            cooldownTicks++;
        }
    }

    public void StopAttack()
    {
        IsAttacking = false;

        downTicks = 0;
        windUpTicks = 0;
        hasHit = false;
        swingTicks = 0;
        targetPlayer = null;
    }

    /// <summary>
    /// With downTime 2 and attackRotationTicks 3: ticks 1 and 2 wait, ticks 3 to 5 rotate by
    /// -rotationFactor, tick 6 may hit and starts the swing, ticks 6 to 8 rotate by
    /// +rotationFactor, and tick 9 stops, so the net rotation is zero.
    /// </summary>
    public void AdvanceAttack()
    {
        if (downTime <= downTicks)
        {
            if (attackRotationTicks <= windUpTicks)
            {
                if (hasHit == false && carrierScript.MouthTriggered && targetPlayer.CurrentState == PlayerController.GameState.Playing)
                {
                    targetPlayer.TakeHit();
                }

                // Set on the first tick after the wind-up whether or not a hit landed, so the
                // mouth check runs on that one tick only.
                hasHit = true;
                if (attackRotationTicks <= swingTicks)
                {
                    StopAttack();
                }
                else
                {
                    carrierTransform.rotation = Quaternion.Euler(0, 0, carrierTransform.rotation.eulerAngles.z + rotationFactor);
                    swingTicks++;
                }
            }
            else
            {
                windUpTicks++;
                carrierTransform.rotation = Quaternion.Euler(0, 0, carrierTransform.rotation.eulerAngles.z - rotationFactor);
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
