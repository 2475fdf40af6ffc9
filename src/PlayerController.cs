/*
 * Runs the player through a countdown before each life, then a blinking spawn-protection phase,
 * then free play. AdvanceTimers counts ticks for the current state, and UpdatePlayer compares
 * those counts with fixed thresholds to move from Countdown to SpawnProtection to Playing.
 * UpdatePlayer reads the mouse and keys, or else the touch sticks, turns the player and fires
 * through Shoot while the button or aim stick is held. It then places the player through
 * ScreenHelper.WrapAndReport. Shoot spends one ammo counter shared by all weapons, and ConsumeAmmo
 * falls back to pistols when that counter runs out. TakeHit costs a life, puts the player back at
 * the origin and restarts the countdown, or marks the player dead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Player controller. CurrentState holds the state: Countdown is the countdown, SpawnProtection is the blinking spawn
/// protection, and Playing is active play.
/// </summary>
public class PlayerController : EventsController
{
    /// <summary>
    /// Numbering starts at 1, so the default value 0 matches no case in Shoot or ChangeWeapon.
    /// </summary>
    public enum Weapon
    {
        /// <summary>
        /// Pistols never spend ammo. The other three weapons draw from the shared ammo counter.
        /// </summary>
        Pistol = 1,
        Cannon,
        Rifle,
        Shotgun,
    }

    /// <summary>
    /// Playing is 0, the default for a GameState field, so CurrentState reads Playing until OnStart
    /// sets Countdown.
    /// </summary>
    public enum GameState
    {
        /// <summary>
        /// Playing is the only state in which TakeHit has any effect.
        /// </summary>
        Playing = 0,
        SpawnProtection,
        Countdown,
        F612,
    }

    public GameObject F553;

    /// <summary>
    /// OnStart replaces this with a new empty list, so any entries set before it are lost.
    /// </summary>
    public List<ZombieMovement> Chasers;

    private GameStats statistics;

    private GameObject levelObject;

    private TouchControl touchInput;

    public int Lives;

    public GameState CurrentState;

    /// <summary>
    /// Only counts up in Countdown. It starts at -100 and TakeHit resets it to 0, so the first
    /// countdown runs 100 ticks longer than the ones after a lost life.
    /// </summary>
    private float countdownTicks;

    /// <summary>
    /// Reset to 0 each time it passes 15, so the weapon blinks every 16 ticks.
    /// </summary>
    private int blinkTicks;

    /// <summary>
    /// Reset to 0 only when spawn protection ends, so each protection phase begins from 0.
    /// </summary>
    private int spawnProtectionTicks;

    /// <summary>
    /// Touch speed builds by TouchAcceleration per update while the stick is held and decays by TouchDeceleration when it is
    /// released.
    /// </summary>
    public float TouchSpeed;

    public float MaxTouchSpeed;

    public float TouchAcceleration;

    public float TouchDeceleration;

    /// <summary>
    /// One timestamp serves every weapon, so a weapon picked up right after a shot still waits out
    /// its own cooldown from that shot.
    /// </summary>
    private float lastShotTime;

    /// <summary>
    /// A single counter that spans weapon changes. ChangeWeapon either sets it or adds to it, and
    /// ConsumeAmmo decreases it.
    /// </summary>
    private int ammo;

    /// <summary>
    /// This is the weapon whose renderer is shown and blinked. ChangeWeapon hides it before
    /// replacing it.
    /// </summary>
    private GameObject activeWeaponObject;

    private Weapon activeWeapon;

    private TextMesh messageText;

    private UnityEngine.Vector3 messageTextPosition;

    private ViewBounds bounds;

    public GameObject BulletPrefab;

    public float PistolCooldown;

    private GameObject pistols;

    private GameObject leftPistol;

    private GameObject rightPistol;

    private ExplosionAnimation leftPistolFlash;

    private ExplosionAnimation rightPistolFlash;

    /// <summary>
    /// Starts false, so the first pistol shot leaves the right pistol, and the sides alternate
    /// after that.
    /// </summary>
    private bool fireLeftPistol;

    public float CannonCooldown;

    private GameObject cannon;

    private GameObject cannonBarrel;

    private ExplosionAnimation cannonFlash;

    public float RifleCooldown;

    private GameObject machineGun;

    private GameObject machineGunBarrel;

    private ExplosionAnimation machineGunFlash;

    public float ShotgunCooldown;

    private GameObject shotgun;

    private GameObject shotgunBarrel;

    private ExplosionAnimation shotgunFlash;

    private ProjectilePool bulletPool;

    private ProjectilePool heavyBulletPool;

    private ZombieLauncherAttr livesRow;

    private ObjectPool explosionPool;

    private GameObject shootingHelper;

    private bool isReady;

    /// <summary>
    /// These four flags make each countdown sound play once, although UpdatePlayer rewrites the
    /// text on every call. TakeHit clears them so the sounds can play again.
    /// </summary>
    private bool countdownThreePlayed;

    private bool countdownTwoPlayed;

    private bool countdownOnePlayed;

    private bool countdownGoPlayed;

    /// <summary>
    /// GameStats is created lazily on first access, so every read shares one instance.
    /// </summary>
    public GameStats Statistics
    {
        get
        {
            if (statistics == null)
            {
                statistics = new GameStats();
            }
            return statistics;
        }
    }

    public int Ammo
    {
        get
        {
            return ammo;
        }
    }

    public PlayerController.Weapon CurrentWeapon
    {
        get
        {
            return activeWeapon;
        }
    }

    /// <summary>
    /// Only TakeHit sets this, once lives drop below 1. After that UpdatePlayer does nothing.
    /// </summary>
    public bool IsDead
    {
        get;
        private set;
    }

    /// <summary>
    /// Makes sure an EventsControllerListener is present on the object, adding one if there is
    /// none.
    /// </summary>
    protected override void InitEvents()
    {
        EventsControllerListener component = base.GetComponent<EventsControllerListener>();
        if (component == null)
        {
            component = base.gameObject.AddComponent<EventsControllerListener>();
        }
    }

    /// <summary>
    /// Looks up the weapon children and their muzzle flashes, takes shared services from
    /// GameManager, and starts in Countdown with pistols selected.
    /// </summary>
    protected override void OnStart()
    {
        Chasers = new List<ZombieMovement>();
        pistols = base.transform.FindChild(GameStrings.PistolsName).gameObject;
        // The left pistol is found by position as child 0, while the right pistol is found by
        // name.
        leftPistol = pistols.transform.GetChild(0).gameObject;
        rightPistol = pistols.transform.FindChild(GameStrings.RightPistolName).gameObject;
        // Each flash goes on the first child of its barrel or pistol, so that child's layout
        // decides where the flash appears.
        leftPistolFlash = this.AddMuzzleFlash(leftPistol.transform.GetChild(0));
        rightPistolFlash = this.AddMuzzleFlash(rightPistol.transform.GetChild(0));
        cannon = base.transform.FindChild(GameStrings.CannonName).gameObject;
        cannonBarrel = cannon.transform.FindChild(GameStrings.BarrelName).gameObject;
        cannonFlash = this.AddMuzzleFlash(cannonBarrel.transform.GetChild(0));
        machineGun = base.transform.FindChild(GameStrings.MachineGunName).gameObject;
        machineGunBarrel = machineGun.transform.FindChild(GameStrings.BarrelName).gameObject;
        machineGunFlash = this.AddMuzzleFlash(machineGunBarrel.transform.GetChild(0));
        shotgun = base.transform.FindChild(GameStrings.ShotgunName).gameObject;
        shotgunBarrel = shotgun.transform.FindChild(GameStrings.BarrelName).gameObject;
        shotgunFlash = this.AddMuzzleFlash(shotgunBarrel.transform.GetChild(0));
        messageText = base.transform.FindChild(GameStrings.MessageTextName).GetComponent<TextMesh>();
        levelObject = GameManager.Instance.P186;
        touchInput = GameManager.Instance.TouchControl;
        bounds = GameManager.Instance.CameraView;
        livesRow = GameManager.Instance.Pools.LivesRow;
        explosionPool = GameManager.Instance.Pools.ExplosionSpawner;
        bulletPool = GameManager.Instance.Pools.PlayerBulletSpawner;
        heavyBulletPool = GameManager.Instance.Pools.RocketSpawner;
        lastShotTime = UnityEngine.Time.time;
        activeWeaponObject = pistols;
        activeWeapon = PlayerController.Weapon.Pistol;
        // This is the resting position that the countdown shake offsets from.
        messageTextPosition = messageText.transform.position;
        isReady = true;
        CurrentState = PlayerController.GameState.Countdown;
        messageText.text = GameStrings.CountdownStartText;
        // Combined with the threshold of 80 in UpdatePlayer, the first shake starts after 181
        // ticks.
        countdownTicks = -100f;
    }

    /// <summary>
    /// Each call adds a new ExplosionAnimation, so calling it twice on one transform leaves two.
    /// </summary>
    public ExplosionAnimation AddMuzzleFlash(Transform trans)
    {
        // The frames are every second sheet number from 40 to 58, each looked up through
        // GetSprite, which yields null when the name is missing.
        ExplosionAnimation t = trans.gameObject.AddComponent<ExplosionAnimation>();
        t.ScaleStep = 0.1f;
        t.FramesPerSprite = 1;
        t.Frame0 = SpritesRepository.GetSprite(40);
        t.Frame1 = SpritesRepository.GetSprite(42);
        t.Frame2 = SpritesRepository.GetSprite(44);
        t.Frame3 = SpritesRepository.GetSprite(46);
        t.Frame4 = SpritesRepository.GetSprite(48);
        t.Frame5 = SpritesRepository.GetSprite(50);
        t.Frame6 = SpritesRepository.GetSprite(52);
        t.Frame7 = SpritesRepository.GetSprite(54);
        t.Frame8 = SpritesRepository.GetSprite(56);
        t.Frame9 = SpritesRepository.GetSprite(58);
        return t;
    }

    /// <summary>
    /// Only the counters of the current state advance. UpdatePlayer reads them, so this must be called
    /// steadily.
    /// </summary>
    public void AdvanceTimers()
    {
        // Countdown and SpawnProtection use separate counters, and in Playing nothing advances.
        if (CurrentState == PlayerController.GameState.Countdown)
        {
            countdownTicks++;
        }
        else
        {
            // Both counters advance together. UpdatePlayer resets blinkTicks on every toggle but
            // resets spawnProtectionTicks only when protection ends.
            if (CurrentState == PlayerController.GameState.SpawnProtection)
            {
                blinkTicks++;
                spawnProtectionTicks++;
            }
        }
    }

    public void ClearMessage()
    {
        messageText.text = string.Empty;
    }

    public void SetMessage(string text)
    {
        messageText.text = text;
    }

    /// <summary>
    /// Does nothing outside Playing, which makes the countdown and spawn protection safe from hits.
    /// </summary>
    public void TakeHit()
    {
        // Returning here also stops Lives from being lowered twice while the countdown runs.
        if (CurrentState != PlayerController.GameState.Playing)
        {
            return;
        }
        // For example, Lives 1 becomes 0, which takes the dead branch below.
        Lives--;
        livesRow.KillZombie();
        // Six explosions are spawned: two at the player's point, the second with z set to 0, and
        // four at diagonal offsets of 0.1.
        explosionPool.Spawn(base.transform.position, Quaternion.identity);
        explosionPool.Spawn(new Vector3(base.transform.position.x, base.transform.position.y), Quaternion.identity);
        explosionPool.Spawn(new Vector3(base.transform.position.x + 0.1f, base.transform.position.y + 0.1f), Quaternion.identity);
        explosionPool.Spawn(new Vector3(base.transform.position.x - 0.1f, base.transform.position.y - 0.1f), Quaternion.identity);
        explosionPool.Spawn(new Vector3(base.transform.position.x - 0.1f, base.transform.position.y + 0.1f), Quaternion.identity);
        explosionPool.Spawn(new Vector3(base.transform.position.x + 0.1f, base.transform.position.y - 0.1f), Quaternion.identity);
        // With no lives left IsDead is set, which makes UpdatePlayer return at once, so no further countdown
        // runs.
        if (Lives < 1)
        {
            messageText.text = GameStrings.GameOverText;
            this.IsDead = true;
            pistols.GetComponent<Renderer>().enabled = false;
            shotgun.GetComponent<Renderer>().enabled = false;
            cannon.GetComponent<Renderer>().enabled = false;
            machineGun.GetComponent<Renderer>().enabled = false;
        }
        else
        {
            messageText.text = GameStrings.LifeLostText;
        }
        // With the flags cleared and countdownTicks at 0, the countdown sequence replays, with 81
        // ticks before the shake begins.
        countdownThreePlayed = false;
        countdownTwoPlayed = false;
        countdownOnePlayed = false;
        countdownGoPlayed = false;
        countdownTicks = 0f;
        // Ammo is cleared before switching back to pistols. Passing 0 to ChangeWeapon adds nothing.
        ammo = 0;
        this.ChangeWeapon(PlayerController.Weapon.Pistol, false, 0);
        CurrentState = PlayerController.GameState.Countdown;
        // The player restarts at the origin facing z = 0, whether or not lives remain.
        base.transform.position = new Vector3(0f, 0f);
        base.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
        // The pistols are hidden again after ChangeWeapon showed them, so no weapon is visible during the
        // countdown.
        pistols.GetComponent<Renderer>().enabled = false;
        SoundManager.Instance.PlaySplash();
    }

    /// <summary>
    /// Returns true only when a shot is fired. Each weapon fires only once Time.time is strictly
    /// past lastShotTime plus that weapon's cooldown.
    /// </summary>
    private bool Shoot(Weapon wep, Quaternion quaternion)
    {
        // flag stays true when the cooldown blocks the shot, so lastShotTime is updated only on a
        // real shot.
        bool flag = true;
        switch (wep)
        {
            case PlayerController.Weapon.Pistol:
                // Pistol shots cost no ammo. They are only counted in Statistics.
                if (UnityEngine.Time.time > lastShotTime + PistolCooldown)
                {
                    flag = false;
                    SoundManager.Instance.PlayPistol();
                    if (fireLeftPistol)
                    {
                        // The integer form of Random.Range excludes its maximum, so the spread is
                        // -2 to 1 degrees. The rifle below uses -5 to 4.
                        bulletPool.SpawnProjectile(leftPistol.transform.position, Quaternion.Euler(0f, 0f, quaternion.eulerAngles.z + UnityEngine.Random.Range(-2, 2)), ProjectilePool.ProjectileOwner.Player);
                        leftPistolFlash.ResetAnimation();
                    }
                    else
                    {
                        bulletPool.SpawnProjectile(rightPistol.transform.position, Quaternion.Euler(0f, 0f, quaternion.eulerAngles.z + UnityEngine.Random.Range(-2, 2)), ProjectilePool.ProjectileOwner.Player);
                        rightPistolFlash.ResetAnimation();
                    }
                    this.Statistics.AddShotsFired(1);
                    // The pistol used for the next shot flips only after a successful shot.
                    fireLeftPistol = !fireLeftPistol;
                }
                break;
            case PlayerController.Weapon.Cannon:
                if (UnityEngine.Time.time > lastShotTime + CannonCooldown)
                {
                    flag = false;
                    SoundManager.Instance.PlayBazooka();
                    heavyBulletPool.SpawnProjectile(cannonBarrel.transform.position, quaternion, ProjectilePool.ProjectileOwner.Player);
                    cannonFlash.ResetAnimation();
                    this.Statistics.AddShotsFired(1);
                    // A full cannon load of 11 gives 11 shots before ConsumeAmmo falls back to
                    // pistols.
                    this.ConsumeAmmo(1);
                }
                break;
            case PlayerController.Weapon.Rifle:
                if (UnityEngine.Time.time > lastShotTime + RifleCooldown)
                {
                    flag = false;
                    SoundManager.Instance.PlayRifle();
                    bulletPool.SpawnProjectile(machineGunBarrel.transform.position, Quaternion.Euler(0f, 0f, quaternion.eulerAngles.z + UnityEngine.Random.Range(-5, 5)), ProjectilePool.ProjectileOwner.Player);
                    machineGunFlash.ResetAnimation();
                    this.Statistics.AddShotsFired(1);
                    this.ConsumeAmmo(1);
                }
                break;
            case PlayerController.Weapon.Shotgun:
                if (UnityEngine.Time.time > lastShotTime + ShotgunCooldown)
                {
                    flag = false;
                    SoundManager.Instance.PlayShotgun();
                    // Ten pellets are fired at -25, -20 and so on up to +20 degrees around the
                    // aim, which is 5 degrees apart and not symmetric.
                    float num = -25f;
                    for (int i = 0; i < 10; i++)
                    {
                        float num2 = num + 5 * i;
                        bulletPool.SpawnProjectile(shotgunBarrel.transform.position, Quaternion.Euler(0f, 0f, quaternion.eulerAngles.z + num2), ProjectilePool.ProjectileOwner.Player);
                    }
                    shotgunFlash.ResetAnimation();
                    // One shotgun blast counts as 10 shots and costs 10 ammo, so a load of 90
                    // gives nine blasts.
                    this.Statistics.AddShotsFired(10);
                    this.ConsumeAmmo(10);
                }
                break;
        }
        // The time is recorded after the switch, so a weapon change made by ConsumeAmmo inside a
        // case does not affect it.
        if (!flag)
        {
            lastShotTime = UnityEngine.Time.time;
        }
        return !flag;
    }

    /// <summary>
    /// The parameter shadows the field, which is why the field is written as this.ammo.
    /// </summary>
    private void ConsumeAmmo(int ammo = 1)
    {
        this.ammo -= ammo;
        // Switches to pistols once ammo reaches 0 or below. Because 0 is added, the counter keeps
        // whatever value it had reached.
        if (this.ammo <= 0)
        {
            this.ChangeWeapon(PlayerController.Weapon.Pistol, false, 0);
        }
    }

    /// <summary>
    /// addAmmo sets a fixed load, 11, 125 or 90, ignored for pistols. addNumberOfAmmo is then added
    /// on top. For example, Rifle with true and 10 gives 135. Shotgun with false and 20, starting
    /// from 30, gives 50.
    /// </summary>
    public void ChangeWeapon(Weapon weapon, bool addAmmo, int addNumberOfAmmo = 0)
    {
        // Hiding the old weapon first keeps exactly one weapon visible when the new one is shown
        // below.
        activeWeaponObject.GetComponent<Renderer>().enabled = false;
        activeWeapon = weapon;
        switch (weapon)
        {
            case PlayerController.Weapon.Pistol:
                activeWeaponObject = pistols;
                pistols.GetComponent<Renderer>().enabled = true;
                break;
            case PlayerController.Weapon.Cannon:
                activeWeaponObject = cannon;
                cannon.GetComponent<Renderer>().enabled = true;
                // The load replaces the current count and does not add to it.
                if (addAmmo)
                {
                    ammo = 11;
                }
                break;
            case PlayerController.Weapon.Rifle:
                activeWeaponObject = machineGun;
                machineGun.GetComponent<Renderer>().enabled = true;
                if (addAmmo)
                {
                    ammo = 125;
                }
                break;
            case PlayerController.Weapon.Shotgun:
                activeWeaponObject = shotgun;
                shotgun.GetComponent<Renderer>().enabled = true;
                if (addAmmo)
                {
                    ammo = 90;
                }

                break;
        }
        // Runs for every weapon, pistols included. With 0 the counter is left as it is.
        ammo += addNumberOfAmmo;
    }

    /// <summary>
    /// Resets only blinkTicks. spawnProtectionTicks continues from its current value.
    /// </summary>
    public void StartSpawnProtection()
    {
        blinkTicks = 0;
        CurrentState = PlayerController.GameState.SpawnProtection;
    }

    public void UpdatePlayer()
    {
        // Once dead, neither movement, shooting nor the state thresholds are processed.
        if (this.IsDead)
        {
            return;
        }
        // During Countdown the method returns after showing the text, so there is no movement or
        // shooting.
        if (CurrentState == PlayerController.GameState.Countdown)
        {
            // Up to tick 80 the text set earlier, such as the life-lost text, stays on screen.
            if (countdownTicks > 80f)
            {
                messageText.text = GameStrings.CountdownStartText;
                // The text shakes by up to 0.05 from its resting position for ticks 81 to 159.
                if (countdownTicks < 160f)
                {
                    messageText.transform.position = new Vector3(messageTextPosition.x + UnityEngine.Random.Range(-0.05f, 0.05f), messageTextPosition.y + UnityEngine.Random.Range(-0.05f, 0.05f), messageTextPosition.z);
                }
                // The nested thresholds show 3 after 160, 2 after 190, 1 after 220 and finish
                // after 250, that is 30 ticks per number.
                if (countdownTicks > 160f)
                {
                    messageText.text = 3.ToString();
                    if (!countdownThreePlayed)
                    {
                        countdownThreePlayed = true;
                        SoundManager.Instance.PlayCountDown();
                    }
                    if (countdownTicks > 190f)
                    {
                        messageText.text = 2.ToString();
                        if (!countdownTwoPlayed)
                        {
                            countdownTwoPlayed = true;
                            SoundManager.Instance.PlayCountDown();
                        }
                        if (countdownTicks > 220f)
                        {
                            messageText.text = 1.ToString();
                            if (!countdownOnePlayed)
                            {
                                countdownOnePlayed = true;
                                SoundManager.Instance.PlayCountDown();
                            }
                            if (countdownTicks > 250f)
                            {
                                if (!countdownGoPlayed)
                                {
                                    countdownGoPlayed = true;
                                    SoundManager.Instance.PlayCountDown2();
                                }
                                messageText.text = string.Empty;
                                // The state flips and the counter resets in the same call as the
                                // go sound. The spawn-protection branch runs from the next call
                                // on.
                                CurrentState = PlayerController.GameState.SpawnProtection;
                                countdownTicks = 0f;
                            }
                        }
                    }
                }
            }
            return;
        }
        // This branch does not return, so the player can move and shoot while protected.
        if (CurrentState == PlayerController.GameState.SpawnProtection)
        {
            // The renderer is toggled rather than set, so the weapon ends up visible or hidden
            // depending on how many toggles have run.
            if (blinkTicks > 15)
            {
                activeWeaponObject.GetComponent<Renderer>().enabled = !activeWeaponObject.GetComponent<Renderer>().enabled;
                blinkTicks = 0;
            }
            // Protection ends when the counter reaches 201. The renderer is then forced on,
            // whatever the blink left it as.
            if (spawnProtectionTicks > 200)
            {
                spawnProtectionTicks = 0;
                activeWeaponObject.GetComponent<Renderer>().enabled = true;
                CurrentState = PlayerController.GameState.Playing;
            }
        }
        // a starts at the current position, so when there is no input the player stays put apart
        // from the wrap step.
        UnityEngine.Vector3 a = base.transform.position;
        bool b = false;
        if (Config.IsMouseSupported)
        {
            // The player turns to face the cursor in world space on every call, whether or not it
            // fires.
            UnityEngine.Vector3 b2 = UnityEngine.Camera.main.ScreenToWorldPoint(UnityEngine.Input.mousePosition);
            base.transform.rotation = Quaternion.LookRotation(UnityEngine.Vector3.forward, b2 - base.transform.position);
            if (UnityEngine.Input.GetMouseButton(0))
            {
                b = true;
            }
            // These keys are counted only to choose the speed. The moves below read the keys
            // again.
            var v = new bool[] {
                UnityEngine.Input.GetKey(KeyCode.W),
                UnityEngine.Input.GetKey(KeyCode.A),
                UnityEngine.Input.GetKey(KeyCode.D),
                UnityEngine.Input.GetKey(KeyCode.S),
            };

            // One key moves 1.5 units per second and two or more move 1.1 on each axis. At a
            // deltaTime of 0.02, W alone moves 0.03, while W and D move 0.022 up and 0.022 right.
            // Opposite keys cancel each other.
            var movementStepMultiplier =
                (v.Count(n => n) <= 1 ? 1.5f : 1.1f)
                * UnityEngine.Time.deltaTime;

            // Each key builds a new vector with z set to 0, which flattens the player onto z = 0.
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
            // With neither mouse nor touch supported, there is no turning, moving or shooting.
            if (Config.IsTouchSupported)
            {
                if (touchInput.IsMoveTouched)
                {
                    // The cap is checked before adding, so the speed can pass MaxTouchSpeed by up to TouchAcceleration.
                    // With 1.6 and 0.5 the steps are 0, 0.5, 1.0, 1.5, 2.0.
                    if (TouchSpeed <= MaxTouchSpeed)
                    {
                        TouchSpeed += TouchAcceleration;
                    }
                }
                else
                {
                    // Decay stops at 0, so after the stick is released the player glides until the
                    // speed runs out.
                    if (TouchSpeed > 0f)
                    {
                        TouchSpeed -= TouchDeceleration;
                        if (TouchSpeed < 0f)
                        {
                            TouchSpeed = 0f;
                        }
                    }
                }
                // The player always faces the aim stick's offset, even when the aim stick is not
                // touched.
                base.transform.rotation = Quaternion.LookRotation(UnityEngine.Vector3.forward, touchInput.AimTouchPoint - touchInput.AimStickOrigin);
                if (touchInput.IsAimTouched)
                {
                    b = true;
                }
                if (TouchSpeed > 0f)
                {
                    // The stick angle becomes a direction of (-sin z, cos z) with z converted to
                    // radians by pi/180, so z = 0 points up. Its length is deltaTime times TouchSpeed.
                    UnityEngine.Vector3 v = new UnityEngine.Vector3(Mathf.Sin((float)(0.017453292519943295 * Quaternion.LookRotation(UnityEngine.Vector3.forward, touchInput.MoveTouchPoint - touchInput.MoveStickOrigin).eulerAngles.z)) * -1f, Mathf.Cos((float)(0.017453292519943295 * Quaternion.LookRotation(UnityEngine.Vector3.forward, touchInput.MoveTouchPoint - touchInput.MoveStickOrigin).eulerAngles.z)), 0f) * UnityEngine.Time.deltaTime * TouchSpeed;
                    // For example, a move stick pushed right gives z = 270 and a direction of (1,
                    // 0). At TouchSpeed 2 and a deltaTime of 0.02, the player moves 0.04 to the
                    // right.
                    a = (base.transform.position + v);
                }
            }
        }
        // Fires with the rotation set earlier in this call.
        if (b)
        {
            this.Shoot(activeWeapon, base.transform.rotation);
        }
        bool flag = false;
        // WrapAndReport applies the bounds to the new position and reports through flag. Only when flag is
        // set are the Chasers entries notified.
        base.transform.position = ScreenHelper.WrapAndReport(a, bounds, out flag);
        if (flag)
        {
            // j-- and j++ cancel out, so j stays 0 while i counts down from Count. The body runs
            // Count times, each time on Chasers[0].
            for (int i = Chasers.Count(), j = 0; j < i; i--, j--, j++)
            {
                var player = Chasers[j];
                player.StopChasing();
                player.StartDashing();
            }
        }
    }

    /// <summary>
    /// Stays false until OnStart has run.
    /// </summary>
    public bool IsReady()
    {
        return isReady;
    }

    public void SetShootingHelper(UnityEngine.GameObject shootingHelper)
    {
        this.shootingHelper = shootingHelper;
    }
}
