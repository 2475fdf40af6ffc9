using Assets.Scripts.Shared.Enemies;
using UnityEngine;

public class EnemyHitReceiver : SharedDelegater, IHitReceiver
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
    private ScoreBoard scoreBoard;
    private ObjectSpawner itemSpawner;
    private EnemiesManager enemiesManager;
    //Especially for Boss class
    public delegate void DamageHandler(int damageTaken);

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
    public bool MouthTrigered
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
    public EnemiesManager.CapsuleType CapsuleType
    {
        get;
        private set;
    }

    protected override void InitEvents()
    {
        var delegater = this.GetComponent<Delegater>();

        if (delegater == null)
        {
            delegater = this.gameObject.AddComponent<Delegater>();
        }

        delegater.OnEnableExecuted += OnEnable;
        delegater.OnTriggerEnter2DExecuted += OnTriggerEnter2D;
        delegater.OnTriggerExit2DExecuted += OnTriggerExit2D;
        delegater.OnUpdateExecuted += OnUpdate;
    }

    protected override void OnStart()
    {
        itemSpawner = LevelManager.Instance.GameObjectsManager.ItemSpawner;
        scoreBoard = LevelManager.Instance.ScoreBoard;
        enemiesManager = LevelManager.Instance.EnemiesManager;

        if (this.gameObject.name == Constants.ENEMY_ITEM_CONTAINER + "(Clone)")
        {
            CapsuleType = EnemiesManager.CapsuleType.ISPIT;
        }
        else if (this.gameObject.name == Constants.ENEMY_ITEM_CONTAINER_2 + "(Clone)")
        {
            CapsuleType = EnemiesManager.CapsuleType.ISPIZ;
        }
        else if (this.gameObject.name == Constants.ENEMY_ITEM_CONTAINER_3 + "(Clone)")
        {
            CapsuleType = EnemiesManager.CapsuleType.ISPEH;
        }
    }

    private void OnEnable()
    {
        DefaultPosition = Vector3.zero;
        IsJustCreated = true;
        invulnerabilityStep = 0;
        blinkStep = 0;
        isDisabled = false;
        timesEnabled++;
        CurrentHealth = MaxHealth;
        IsVisible = false;
        MouthTrigered = false;
    }

    private void OnUpdate()
    {
        //A freshly spawned enemy blinks and cannot be hit for a while
        if (IsJustCreated)
        {
            blinkStep++;
            invulnerabilityStep++;
            if (blinkStep > 10)
            {
                this.GetComponent<Renderer>().enabled = !this.GetComponent<Renderer>().enabled;
                blinkStep = 0;
            }
            if (invulnerabilityStep > 60)
            {
                IsJustCreated = false;
                this.GetComponent<Renderer>().enabled = true;
            }
        }
    }

    public void Damage(int damage)
    {
        if (isDisabled)
            return;

        CurrentHealth -= damage;

        if (CurrentHealth <= 0)
        {
            isDisabled = true;

            switch (UnityEngine.Random.Range(0, 3))
            {
                case 0:
                    {
                        SoundPlayer.Instance.PlayExplosion1();
                        break;
                    }
                case 1:
                    {
                        SoundPlayer.Instance.PlayExplosion2();
                        break;
                    }
                case 2:
                    {
                        SoundPlayer.Instance.PlayExplosion3();
                        break;
                    }
            }

            if (!KeepActiveAfterDeath)
            {
                gameObject.SetActive(false);
            }

            LevelManager.Instance.GameStateManager.Statistics.AddPoints(PointsForKilling);
            scoreBoard.SetScore(LevelManager.Instance.GameStateManager.Statistics.Points);

            if (UnityEngine.Random.Range(0, 5) == 4)
            {
                itemSpawner.SpawnObject(transform.position, Quaternion.identity);
            }

            LevelManager.Instance.GameStateManager.Statistics.AddKilledEnemies(1);
            enemiesManager.EnemyKilled();
        }
        if (OnDamageTaken != null)
        {
            OnDamageTaken(damage);
        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (IsJustCreated)
            return;

        if (col.tag == Constants.PLAYER_BULLET)
        {
            BulletSettings bulletSettings = col.GetComponent<BulletSettings>();
            Damage(bulletSettings.damage);

            if (!bulletSettings.piercingBullet)
            {
                bulletSettings.gameObject.SetActive(false);
            }

            LevelManager.Instance.GameStateManager.Statistics.AddHits(1);
        }
        else if (col.tag == Constants.PLAYER)
        {
            Damage(5);
        }
        else if (col.tag == Constants.PLAYER_U1 && preventMultipleCollisionsSeconds + 1f < Time.time)
        {
            preventMultipleCollisionsSeconds = Time.time;
            Damage(40);
        }

        if (col.name == Constants.MAN_EATER_MOUTH_TRIGGER)
        {
            MouthTrigered = true;
        }
        if (col.name == Constants.SCREEN_TRIGGER)
        {
            IsVisible = true;
        }
    }

    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.name == Constants.MAN_EATER_MOUTH_TRIGGER)
        {
            MouthTrigered = false;
        }
        if (col.name == Constants.SCREEN_TRIGGER)
        {
            IsVisible = false;
        }
    }
}
