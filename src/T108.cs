using UnityEngine;

/// <summary>
/// Attack timer for one enemy. It waits downTime ticks, tilts back for attackRotationTicks, strikes
/// once, then swings forward for the same number of ticks.
/// </summary>
public class T108
{
    private T102 targetPlayer;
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
    private T57 carrierScript;

    public T108(int cooldown, int downTime, Transform transform, T57 carrierScript, int attackRotationTicks, float rotationFactor)
    {
        this.cooldown = cooldown;
        this.downTime = downTime;
        carrierTransform = transform;
        this.carrierScript = carrierScript;
        this.attackRotationTicks = attackRotationTicks;
        this.rotationFactor = rotationFactor;
    }

    public bool P219 { get; private set; }

    public void M231(T102 player)
    {
        P219 = true;
        targetPlayer = player;
        // Starting an attack empties the cooldown, so M235 stays false until it refills.
        cooldownTicks = 0;
    }

    public void M232()
    {
        // The cooldown counts only while no attack runs, and it stops at cooldown.
        if (P219 == false && cooldown > cooldownTicks)
        {
            cooldownTicks++;
        }
    }

    public void M233()
    {
        P219 = false;

        downTicks = 0;
        windUpTicks = 0;
        hasHit = false;
        swingTicks = 0;
        targetPlayer = null;
    }

    public void M234()
    {
        if (downTime <= downTicks)
        {
            if (attackRotationTicks <= windUpTicks)
            {
                // The hit is tried once per attack, on the first swing tick. It counts as done
                // even when the conditions fail.
                if (hasHit == false && carrierScript.P37 && targetPlayer.F559 == 0)
                {
                    targetPlayer.M213();
                }

                hasHit = true;
                if (attackRotationTicks <= swingTicks)
                {
                    M233();
                }
                else
                {
                    // The swing undoes the wind-up: with 5 ticks and rotationFactor 6, the carrier
                    // tilts -30 degrees, then back +30.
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

    public bool M235()
    {
        return cooldown <= cooldownTicks;
    }
}
