using Assets.Scripts.Shared.Enemies;
using UnityEngine;

/// <summary>
/// Health, invulnerability blinking and hit handling for enemies; the registrator sets the public
/// fields on the prefabs.
/// </summary>
public class EnemyHitReceiver : EventsController, IHitReceiver
{
    /// <summary>
    /// If true, the enemy is not deactivated on death and handles its death by itself
    /// </summary>
    public bool KeepActiveAfterDeath;
    /// <summary>
    /// Amount of points for killing this enemy
    /// </summary>
    public int PointsForKilling;
    public int MaxHealth;
    private int invulnerabilityStep;
    private int blinkStep;
    private int timesEnabled;
    /// <summary>
    /// If enemy is dead or not
    /// </summary>
    private bool isDisabled = false;
    /// <summary>
    /// Time of the last damage taken from a repeating collision,
    /// so that such a collision damages at most once per second
    /// </summary>
    public float preventMultipleCollisionsSeconds = 0;
    private ScoreLabel scoreBoard;
    private ObjectPool itemSpawner;
    private EnemiesManager enemiesManager;
    //Especially for Boss class
    public delegate void DamageHandler(int damageTaken);

    /// <summary>
    /// Raised after every hit that is not ignored, including the killing one, with the damage
    /// dealt.
    /// </summary>
    public event DamageHandler OnDamageTaken;

    public Vector3 DefaultPosition
    {
        get;
        set;
    }
    public float CenterSpeed
    {
        get;
        set;
    }
    public bool MouthTriggered
    {
        get;
        set;
    }
    public bool IsVisible
    { get; set; }
    public int CurrentHealth
    { get; private set; }
    public bool IsJustCreated
    { get; private set; }
    public EnemiesManager.EnemyType CapsuleType
    {
        get;
        private set;
    }

    protected override void InitEvents()
    {
        var delegater = this.GetComponent<EventsControllerListener>();

        if (delegater == null)
        {
            delegater = this.gameObject.AddComponent<EventsControllerListener>();
        }

        delegater.OnEnableExecuted += OnEnabled;
        delegater.OnTriggerEnter2DExecuted += OnTriggerEntered;
        delegater.OnTriggerExit2DExecuted += OnTriggerExited;
        delegater.OnUpdateExecuted += OnUpdate;
    }

    protected override void OnStart()
    {
        itemSpawner = GameManager.Instance.Pools.ScoreBarSpawner;
        scoreBoard = GameManager.Instance.ScoreLabel;
        enemiesManager = GameManager.Instance.EnemiesManager;

        // The type comes from the name Unity gives instances, the prefab name plus "(Clone)"; any
        // other name leaves the default value.
        if (this.gameObject.name == GameStrings.ZombiePrefabPath + "(Clone)")
        {
            CapsuleType = EnemiesManager.EnemyType.NormalZombie;
        }
        else if (this.gameObject.name == GameStrings.BigZombiePrefabPath + "(Clone)")
        {
            CapsuleType = EnemiesManager.EnemyType.BigZombie;
        }
        else if (this.gameObject.name == GameStrings.RangedZombiePrefabPath + "(Clone)")
        {
            CapsuleType = EnemiesManager.EnemyType.RangedZombie;
        }
    }

    private void OnEnabled()
    {
        DefaultPosition = Vector3.zero;
        IsJustCreated = true;
        invulnerabilityStep = 0;
        blinkStep = 0;
        isDisabled = false;
        timesEnabled++;
        // Pooled enemies come back with full health and a fresh invulnerability window on every
        // enable.
        CurrentHealth = MaxHealth;
        IsVisible = false;
        MouthTriggered = false;
    }

    private void OnUpdate()
    {
        //A freshly spawned enemy blinks and cannot be hit for a while
        if (IsJustCreated)
        {
            blinkStep++;
            invulnerabilityStep++;
            // Toggles visibility every 11 frames while fresh.
            if (blinkStep > 10)
            {
                this.GetComponent<Renderer>().enabled = !this.GetComponent<Renderer>().enabled;
                blinkStep = 0;
            }
            // Invulnerable for 61 frames; the renderer is forced on afterwards so it never stays
            // hidden mid-blink.
            if (invulnerabilityStep > 60)
            {
                IsJustCreated = false;
                this.GetComponent<Renderer>().enabled = true;
            }
        }
    }

    public void Damage(int damage)
    {
        // Hits after death are ignored, so points and kill counts are awarded once.
        if (isDisabled)
            return;

        CurrentHealth -= damage;

        if (CurrentHealth <= 0)
        {
            isDisabled = true;

            // Integer Range excludes the upper bound, so one of three sounds is played with equal
            // chance.
            switch (UnityEngine.Random.Range(0, 3))
            {
                case 0:
                    {
                        SoundManager.Instance.PlaySplash();
                        break;
                    }
                case 1:
                    {
                        SoundManager.Instance.PlaySplash2();
                        break;
                    }
                case 2:
                    {
                        SoundManager.Instance.PlaySplash3();
                        break;
                    }
            }

            if (!KeepActiveAfterDeath)
            {
                // Deactivating does not end this method; scoring and the drop below still run,
                // using the last position.
                gameObject.SetActive(false);
            }

            GameManager.Instance.PlayerController.Statistics.AddPoints(PointsForKilling);
            scoreBoard.SetScore(GameManager.Instance.PlayerController.Statistics.Points);

            // Drops a score bar with one chance in five.
            if (UnityEngine.Random.Range(0, 5) == 4)
            {
                itemSpawner.Spawn(transform.position, Quaternion.identity);
            }

            GameManager.Instance.PlayerController.Statistics.AddKilledEnemies(1);
            enemiesManager.EnemyKilled();
        }
        if (OnDamageTaken != null)
        {
            OnDamageTaken(damage);
        }
    }

    private void OnTriggerEntered(Collider2D col)
    {
        // The triggers are noted even while it blinks; only the hits wait until it is over.
        if (col.name == GameStrings.MouthTrigger)
        {
            MouthTriggered = true;
        }
        if (col.name == GameStrings.ScreenTrigger)
        {
            IsVisible = true;
        }

        if (IsJustCreated)
            return;

        if (col.tag == GameStrings.PlayerBulletTag)
        {
            BulletSettings bulletSettings = col.GetComponent<BulletSettings>();
            Damage(bulletSettings.DamageAmount);

            // Piercing bullets stay active and can hit further enemies.
            if (!bulletSettings.IsPiercing)
            {
                bulletSettings.gameObject.SetActive(false);
            }

            GameManager.Instance.PlayerController.Statistics.AddHits(1);
        }
        else if (col.tag == GameStrings.PlayerTag)
        {
            // Contact with the player costs 5 health per trigger entry.
            Damage(5);
        }
        else if (col.tag == GameStrings.CirclingHelperTag && preventMultipleCollisionsSeconds + 1f < Time.time)
        {
            // The timestamp limits helper damage to 40 per second; with the initial 0, the first
            // hit lands only once game time passes 1 second.
            preventMultipleCollisionsSeconds = Time.time;
            Damage(40);
        }
    }

    private void OnTriggerExited(Collider2D col)
    {
        if (col.name == GameStrings.MouthTrigger)
        {
            MouthTriggered = false;
        }
        if (col.name == GameStrings.ScreenTrigger)
        {
            IsVisible = false;
        }
    }
}
