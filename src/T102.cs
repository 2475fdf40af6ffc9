using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Player controller. F559 holds the state: F611 is the countdown, F610 is the blinking spawn
/// protection, and F609 is active play.
/// </summary>
public class T102 : EventsController
{
    public enum T103
    {
        F605 = 1,
        F606,
        F607,
        F608,
    }

    public enum T104
    {
        F609 = 0,
        F610,
        F611,
        F612,
    }

    public GameObject F553;

    public List<ZombieMovement> F554;

    private T128 statistics;

    private GameObject levelObject;

    private T110 touchInput;

    public int F558;

    public T104 F559;

    private float countdownTicks;

    private int blinkTicks;

    private int spawnProtectionTicks;

    /// <summary>
    /// Touch speed builds by F565 per update while the stick is held and decays by F566 when it is
    /// released.
    /// </summary>
    public float F563;

    public float F564;

    public float F565;

    public float F566;

    private float lastShotTime;

    private int ammo;

    private GameObject activeWeaponObject;

    private T103 activeWeapon;

    private TextMesh messageText;

    private UnityEngine.Vector3 messageTextPosition;

    private MouseControl bounds;

    public GameObject F574;

    public float F575;

    private GameObject pistols;

    private GameObject leftPistol;

    private GameObject rightPistol;

    private ExplosionAnimation leftPistolFlash;

    private ExplosionAnimation rightPistolFlash;

    private bool fireLeftPistol;

    public float F582;

    private GameObject cannon;

    private GameObject cannonBarrel;

    private ExplosionAnimation cannonFlash;

    public float F586;

    private GameObject machineGun;

    private GameObject machineGunBarrel;

    private ExplosionAnimation machineGunFlash;

    public float F590;

    private GameObject shotgun;

    private GameObject shotgunBarrel;

    private ExplosionAnimation shotgunFlash;

    private ProjectilePool bulletPool;

    private ProjectilePool heavyBulletPool;

    private ZombieLauncherAttr deathEffect;

    private ObjectPool explosionPool;

    private GameObject powerUpShootParticle;

    private bool isReady;

    private bool countdownThreePlayed;

    private bool countdownTwoPlayed;

    private bool countdownOnePlayed;

    private bool countdownGoPlayed;

    public T128 P176
    {
        get
        {
            if (statistics == null)
            {
                statistics = new T128();
            }
            return statistics;
        }
    }

    public int P177
    {
        get
        {
            return ammo;
        }
    }

    public T102.T103 P178
    {
        get
        {
            return activeWeapon;
        }
    }

    public bool P179
    {
        get;
        private set;
    }

    protected override void InitEvents()
    {
        EventsControllerListener component = base.GetComponent<EventsControllerListener>();
        if (component == null)
        {
            component = base.gameObject.AddComponent<EventsControllerListener>();
        }
    }

    protected override void OnStart()
    {
        F554 = new List<ZombieMovement>();
        pistols = base.transform.FindChild(T146.P332).gameObject;
        leftPistol = pistols.transform.GetChild(0).gameObject;
        rightPistol = pistols.transform.FindChild(T146.P334).gameObject;
        leftPistolFlash = this.M209(leftPistol.transform.GetChild(0));
        rightPistolFlash = this.M209(rightPistol.transform.GetChild(0));
        cannon = base.transform.FindChild(T146.P335).gameObject;
        cannonBarrel = cannon.transform.FindChild(T146.P333).gameObject;
        cannonFlash = this.M209(cannonBarrel.transform.GetChild(0));
        machineGun = base.transform.FindChild(T146.P336).gameObject;
        machineGunBarrel = machineGun.transform.FindChild(T146.P333).gameObject;
        machineGunFlash = this.M209(machineGunBarrel.transform.GetChild(0));
        shotgun = base.transform.FindChild(T146.P337).gameObject;
        shotgunBarrel = shotgun.transform.FindChild(T146.P333).gameObject;
        shotgunFlash = this.M209(shotgunBarrel.transform.GetChild(0));
        messageText = base.transform.FindChild(T146.P338).GetComponent<TextMesh>();
        levelObject = T106.P181.P186;
        touchInput = T106.P181.P193;
        bounds = T106.P181.P192;
        deathEffect = T106.P181.P182.P210;
        explosionPool = T106.P181.P182.P204;
        bulletPool = T106.P181.P182.P198;
        heavyBulletPool = T106.P181.P182.P207;
        lastShotTime = UnityEngine.Time.time;
        activeWeaponObject = pistols;
        activeWeapon = T102.T103.F605;
        messageTextPosition = messageText.transform.position;
        isReady = true;
        F559 = T102.T104.F611;
        messageText.text = T146.P324;
        // The first countdown starts at -100, 100 ticks earlier than a respawn, which resets the
        // count to 0.
        countdownTicks = -100f;
    }

    /// <summary>
    /// Each call adds a new ExplosionAnimation, so calling it twice on one transform leaves two.
    /// </summary>
    public ExplosionAnimation M209(Transform trans)
    {
        ExplosionAnimation t = trans.gameObject.AddComponent<ExplosionAnimation>();
        t.ScaleStep = 0.1f;
        t.FramesPerSprite = 1;
        t.Frame0 = T100.M208(40);
        t.Frame1 = T100.M208(42);
        t.Frame2 = T100.M208(44);
        t.Frame3 = T100.M208(46);
        t.Frame4 = T100.M208(48);
        t.Frame5 = T100.M208(50);
        t.Frame6 = T100.M208(52);
        t.Frame7 = T100.M208(54);
        t.Frame8 = T100.M208(56);
        t.Frame9 = T100.M208(58);
        return t;
    }

    /// <summary>
    /// Only the counters of the current state advance. M218 reads them, so this must be called
    /// steadily.
    /// </summary>
    public void M210()
    {
        if (F559 == T102.T104.F611)
        {
            countdownTicks++;
        }
        else
        {
            if (F559 == T102.T104.F610)
            {
                blinkTicks++;
                spawnProtectionTicks++;
            }
        }
    }

    public void M211()
    {
        messageText.text = string.Empty;
    }

    public void M212(string text)
    {
        messageText.text = text;
    }

    /// <summary>
    /// Hits are ignored unless the player is active, so a hit during the countdown or spawn
    /// protection costs no life.
    /// </summary>
    public void M213()
    {
        if (F559 != T102.T104.F609)
        {
            return;
        }
        F558--;
        deathEffect.KillZombie();
        explosionPool.Spawn(base.transform.position, Quaternion.identity);
        explosionPool.Spawn(new Vector3(base.transform.position.x, base.transform.position.y), Quaternion.identity);
        explosionPool.Spawn(new Vector3(base.transform.position.x + 0.1f, base.transform.position.y + 0.1f), Quaternion.identity);
        explosionPool.Spawn(new Vector3(base.transform.position.x - 0.1f, base.transform.position.y - 0.1f), Quaternion.identity);
        explosionPool.Spawn(new Vector3(base.transform.position.x - 0.1f, base.transform.position.y + 0.1f), Quaternion.identity);
        explosionPool.Spawn(new Vector3(base.transform.position.x + 0.1f, base.transform.position.y - 0.1f), Quaternion.identity);
        // With no lives left P179 is set, which makes M218 return at once, so no further countdown
        // runs.
        if (F558 < 1)
        {
            messageText.text = T146.P325;
            this.P179 = true;
            pistols.GetComponent<Renderer>().enabled = false;
            shotgun.GetComponent<Renderer>().enabled = false;
            cannon.GetComponent<Renderer>().enabled = false;
            machineGun.GetComponent<Renderer>().enabled = false;
        }
        else
        {
            messageText.text = T146.P326;
        }
        countdownThreePlayed = false;
        countdownTwoPlayed = false;
        countdownOnePlayed = false;
        countdownGoPlayed = false;
        // After a reset to 0, the message shows after 80 ticks, the digits change at 160, 190 and
        // 220, and play resumes after 250.
        countdownTicks = 0f;
        // Ammo is cleared before switching back to pistols. Passing 0 to M216 adds nothing.
        ammo = 0;
        this.M216(T102.T103.F605, false, 0);
        F559 = T102.T104.F611;
        base.transform.position = new Vector3(0f, 0f);
        base.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
        // The pistols are hidden again after M216 showed them, so no weapon is visible during the
        // countdown.
        pistols.GetComponent<Renderer>().enabled = false;
        T157.P392.M291();
    }

    /// <summary>
    /// flag stays true when nothing fires. The method returns true only when a shot fired, and only
    /// then does lastShotTime restart the cooldown, which all weapons share.
    /// </summary>
    private bool Shoot(T103 wep, Quaternion quaternion)
    {
        bool flag = true;
        switch (wep)
        {
            case T102.T103.F605:
                if (UnityEngine.Time.time > lastShotTime + F575)
                {
                    flag = false;
                    T157.P392.M286();
                    if (fireLeftPistol)
                    {
                        // Integer Random.Range excludes its maximum, so the spread is -2 to 1
                        // degrees.
                        bulletPool.SpawnProjectile(leftPistol.transform.position, Quaternion.Euler(0f, 0f, quaternion.eulerAngles.z + UnityEngine.Random.Range(-2, 2)), ProjectilePool.ProjectileOwner.Player);
                        leftPistolFlash.ResetAnimation();
                    }
                    else
                    {
                        bulletPool.SpawnProjectile(rightPistol.transform.position, Quaternion.Euler(0f, 0f, quaternion.eulerAngles.z + UnityEngine.Random.Range(-2, 2)), ProjectilePool.ProjectileOwner.Player);
                        rightPistolFlash.ResetAnimation();
                    }
                    this.P176.M255(1);
                    // The pistols alternate sides and never spend ammo.
                    fireLeftPistol = !fireLeftPistol;
                }
                break;
            case T102.T103.F606:
                if (UnityEngine.Time.time > lastShotTime + F582)
                {
                    flag = false;
                    T157.P392.M289();
                    heavyBulletPool.SpawnProjectile(cannonBarrel.transform.position, quaternion, ProjectilePool.ProjectileOwner.Player);
                    cannonFlash.ResetAnimation();
                    this.P176.M255(1);
                    this.ConsumeAmmo(1);
                }
                break;
            case T102.T103.F607:
                if (UnityEngine.Time.time > lastShotTime + F586)
                {
                    flag = false;
                    T157.P392.M288();
                    bulletPool.SpawnProjectile(machineGunBarrel.transform.position, Quaternion.Euler(0f, 0f, quaternion.eulerAngles.z + UnityEngine.Random.Range(-5, 5)), ProjectilePool.ProjectileOwner.Player);
                    machineGunFlash.ResetAnimation();
                    this.P176.M255(1);
                    this.ConsumeAmmo(1);
                }
                break;
            case T102.T103.F608:
                if (UnityEngine.Time.time > lastShotTime + F590)
                {
                    flag = false;
                    T157.P392.M290();
                    // Ten pellets are spread from -25 to +20 degrees in 5-degree steps, since -25
                    // + 5 * 9 = 20. They count as 10 shots and spend 10 ammo.
                    float num = -25f;
                    for (int i = 0; i < 10; i++)
                    {
                        float num2 = num + 5 * i;
                        bulletPool.SpawnProjectile(shotgunBarrel.transform.position, Quaternion.Euler(0f, 0f, quaternion.eulerAngles.z + num2), ProjectilePool.ProjectileOwner.Player);
                    }
                    shotgunFlash.ResetAnimation();
                    this.P176.M255(10);
                    this.ConsumeAmmo(10);
                }
                break;
        }
        if (!flag)
        {
            lastShotTime = UnityEngine.Time.time;
        }
        return !flag;
    }

    /// <summary>
    /// The parameter hides the field, so this.ammo is the stored count. At zero or below the player
    /// falls back to pistols, and the count can stay negative, for example 5 - 10 = -5.
    /// </summary>
    private void ConsumeAmmo(int ammo = 1)
    {
        this.ammo -= ammo;
        if (this.ammo <= 0)
        {
            this.M216(T102.T103.F605, false, 0);
        }
    }

    /// <summary>
    /// The current weapon is hidden before switching. addAmmo replaces the count with a fixed base
    /// of 11, 125 or 90, and addNumberOfAmmo is then added on top. Pistols get no base amount.
    /// </summary>
    public void M216(T103 weapon, bool addAmmo, int addNumberOfAmmo = 0)
    {
        activeWeaponObject.GetComponent<Renderer>().enabled = false;
        activeWeapon = weapon;
        switch (weapon)
        {
            case T102.T103.F605:
                activeWeaponObject = pistols;
                pistols.GetComponent<Renderer>().enabled = true;
                break;
            case T102.T103.F606:
                activeWeaponObject = cannon;
                cannon.GetComponent<Renderer>().enabled = true;
                if (addAmmo)
                {
                    ammo = 11;
                }
                break;
            case T102.T103.F607:
                activeWeaponObject = machineGun;
                machineGun.GetComponent<Renderer>().enabled = true;
                if (addAmmo)
                {
                    ammo = 125;
                }
                break;
            case T102.T103.F608:
                activeWeaponObject = shotgun;
                shotgun.GetComponent<Renderer>().enabled = true;
                if (addAmmo)
                {
                    ammo = 90;
                }

                break;
        }
        ammo += addNumberOfAmmo;
    }

    /// <summary>
    /// Starts spawn protection with a fresh blink cycle. spawnProtectionTicks keeps its value.
    /// </summary>
    public void M217()
    {
        blinkTicks = 0;
        F559 = T102.T104.F610;
    }

    public void M218()
    {
        if (this.P179)
        {
            return;
        }
        if (F559 == T102.T104.F611)
        {
            // From tick 80 to 160 the message jitters by up to 0.05 around its stored position.
            if (countdownTicks > 80f)
            {
                messageText.text = T146.P324;
                if (countdownTicks < 160f)
                {
                    messageText.transform.position = new Vector3(messageTextPosition.x + UnityEngine.Random.Range(-0.05f, 0.05f), messageTextPosition.y + UnityEngine.Random.Range(-0.05f, 0.05f), messageTextPosition.z);
                }
                if (countdownTicks > 160f)
                {
                    messageText.text = 3.ToString();
                    if (!countdownThreePlayed)
                    {
                        countdownThreePlayed = true;
                        T157.P392.M295();
                    }
                    if (countdownTicks > 190f)
                    {
                        messageText.text = 2.ToString();
                        if (!countdownTwoPlayed)
                        {
                            countdownTwoPlayed = true;
                            T157.P392.M295();
                        }
                        if (countdownTicks > 220f)
                        {
                            messageText.text = 1.ToString();
                            if (!countdownOnePlayed)
                            {
                                countdownOnePlayed = true;
                                T157.P392.M295();
                            }
                            if (countdownTicks > 250f)
                            {
                                if (!countdownGoPlayed)
                                {
                                    countdownGoPlayed = true;
                                    T157.P392.M296();
                                }
                                messageText.text = string.Empty;
                                F559 = T102.T104.F610;
                                countdownTicks = 0f;
                            }
                        }
                    }
                }
            }
            // During the countdown the method returns here, so the player neither moves nor
            // shoots. During spawn protection it can do both.
            return;
        }
        if (F559 == T102.T104.F610)
        {
            // The weapon renderer toggles every 16 ticks. After 200 protection ticks it is forced
            // visible and the player becomes active.
            if (blinkTicks > 15)
            {
                activeWeaponObject.GetComponent<Renderer>().enabled = !activeWeaponObject.GetComponent<Renderer>().enabled;
                blinkTicks = 0;
            }
            if (spawnProtectionTicks > 200)
            {
                spawnProtectionTicks = 0;
                activeWeaponObject.GetComponent<Renderer>().enabled = true;
                F559 = T102.T104.F609;
            }
        }
        UnityEngine.Vector3 a = base.transform.position;
        bool b = false;
        if (T76.P68)
        {
            UnityEngine.Vector3 b2 = UnityEngine.Camera.main.ScreenToWorldPoint(UnityEngine.Input.mousePosition);
            base.transform.rotation = Quaternion.LookRotation(UnityEngine.Vector3.forward, b2 - base.transform.position);
            if (UnityEngine.Input.GetMouseButton(0))
            {
                b = true;
            }
            var v = new bool[] {
                UnityEngine.Input.GetKey(KeyCode.W),
                UnityEngine.Input.GetKey(KeyCode.A),
                UnityEngine.Input.GetKey(KeyCode.D),
                UnityEngine.Input.GetKey(KeyCode.S),
            };

            // With no key or one key the speed is 1.5 units per second. With two or more keys each
            // axis gets 1.1, so a diagonal moves about 1.56.
            var movementStepMultiplier =
                (v.Count(n => n) <= 1 ? 1.5f : 1.1f)
                * UnityEngine.Time.deltaTime;

            if (UnityEngine.Input.GetKey(KeyCode.W))
            {
                a = new Vector3(a.x, a.y + movementStepMultiplier, 0f);
            }
            if (UnityEngine.Input.GetKey(KeyCode.A))
            {
                a = new Vector3(a.x - movementStepMultiplier, a.y, 0f);
            }
            if (UnityEngine.Input.GetKey(KeyCode.D))
            {
                a = new Vector3(a.x + movementStepMultiplier, a.y, 0f);
            }
            if (UnityEngine.Input.GetKey(KeyCode.S))
            {
                a = new Vector3(a.x, a.y - movementStepMultiplier, 0f);
            }
        }
        else
        {
            if (T76.P69)
            {
                if (touchInput.F653)
                {
                    // The cap is checked before adding, so the speed can pass F564 by up to F565.
                    // With 1.6 and 0.5 the steps are 0, 0.5, 1.0, 1.5, 2.0.
                    if (F563 <= F564)
                    {
                        F563 += F565;
                    }
                }
                else
                {
                    if (F563 > 0f)
                    {
                        F563 -= F566;
                        if (F563 < 0f)
                        {
                            F563 = 0f;
                        }
                    }
                }
                base.transform.rotation = Quaternion.LookRotation(UnityEngine.Vector3.forward, touchInput.F651 - touchInput.F650);
                if (touchInput.F649)
                {
                    b = true;
                }
                if (F563 > 0f)
                {
                    // The stick angle becomes a direction of (-sin z, cos z) with z converted to
                    // radians by pi/180, so z = 0 points up. Its length is deltaTime times F563.
                    UnityEngine.Vector3 v = new UnityEngine.Vector3(Mathf.Sin((float)(0.017453292519943295 * Quaternion.LookRotation(UnityEngine.Vector3.forward, touchInput.F655 - touchInput.F654).eulerAngles.z)) * -1f, Mathf.Cos((float)(0.017453292519943295 * Quaternion.LookRotation(UnityEngine.Vector3.forward, touchInput.F655 - touchInput.F654).eulerAngles.z)), 0f) * UnityEngine.Time.deltaTime * F563;
                    a = (base.transform.position + v);
                }
            }
        }
        if (b)
        {
            this.Shoot(activeWeapon, base.transform.rotation);
        }
        bool flag = false;
        // M150 applies the bounds to the new position and reports through flag. Only when flag is
        // set are the F554 entries notified.
        base.transform.position = T75.M150(a, bounds, out flag);
        if (flag)
        {
            for (int i = F554.Count(), j = 0; j < i; i--, j--, j++)
            {
                var player = F554[j];
                player.StopChasing();
                player.StartDashing();
            }
        }
    }

    public bool M219()
    {
        return isReady;
    }

    /// <summary>
    /// Only stores the reference.
    /// </summary>
    public void M220(UnityEngine.GameObject powerUpShootParticle)
    {
        this.powerUpShootParticle = powerUpShootParticle;
    }
}
