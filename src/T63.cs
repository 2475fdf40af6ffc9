using UnityEngine;

/// <summary>
/// Projectile attack: M124 counts up the cooldown, M123 arms, and M126 steps down-time, wind-up,
/// fire and recovery frames.
/// </summary>
public class T63
{
    public bool P43 { get; private set; }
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
    private T57 carrier;

    public T63(int cooldown, int downTime, Transform transform, T57 carrierScript, int attackRotationTicks, float rotationFactor)
    {
        this.cooldown = cooldown;
        this.downTime = downTime;
        owner = transform;
        carrier = carrierScript;
        this.attackRotationTicks = attackRotationTicks;
        this.rotationFactor = rotationFactor;
        projectilePool = T106.P181.P182.P208;
    }


    public void M123(Quaternion rotation)
    {
        P43 = true;
        attackRotation = rotation;
        // Cooldown restarts at arming and only advances while not attacking.
        cooldownTicks = 0;
    }

    public void M124()
    {
        if (!P43 && cooldown > cooldownTicks)
        {
            cooldownTicks++;
        }
    }

    public void M125()
    {
        P43 = false;
        downTicks = 0;
        windUpTicks = 0;
        fired = false;
        recoverTicks = 0;
    }

    public void M126()
    {
        // Sequence per attack is downTime idle frames, attackRotationTicks wind-up frames turning
        // by -rotationFactor, one shot, then as many frames turning back.
        if (downTime <= downTicks)
        {
            if (attackRotationTicks <= windUpTicks)
            {
                // Guards against firing on every recovery frame; cleared only by M125.
                if (!fired)
                {
                    projectilePool.Spawn(owner.position, attackRotation);
                }

                fired = true;
                if (attackRotationTicks <= recoverTicks)
                {
                    M125();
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

    public bool M127()
    {
        // True once cooldownTicks has reached cooldown; a cooldown of 0 is ready immediately.
        return cooldown <= cooldownTicks;
    }
}
