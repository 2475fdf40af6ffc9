using System;
using UnityEngine;

namespace Assets.Scripts.Shared.Enemies
{
    /// <summary>
    /// Enters from the right, pauses, shakes once, then alternates pause and aimed fire, with side
    /// bullets every second throughout. On death it plays a 120-frame explosion sequence and
    /// deactivates itself.
    /// </summary>
    public class Boss : EventsController
    {
        private Transform spawnLocation;
        private Transform spawnLocationL;
        private Transform spawnLocationR;
        private bool lastSpawnedLeft;
        private bool playerIsNear;
        private EnemyHitReceiver hitReceiver;
        private GameObject hpBar;
        private float originalHpScale;
        private ObjectPool explosionSpawner;
        private bool facesPlayer;
        private int numberOfShotsFired;
        private bool hasPaused;
        private int pauseFrames;
        private bool hasEntered;
        private int entryFrames;
        private Vector3 defaultPosition;

        private bool hasShaken;
        private int shakeFrames;
        private bool hasFinishedFiring;
        private bool aimToTheRight;
        private int numberOfSpawns;
        private Quaternion currentRotation;
        private bool isDying;
        private int dyingStep;
        private float handleTime;
        private float shootingStart;
        private SpriteRenderer spriteRenderer;
        private Sprite spriteOne;
        private Sprite spriteTwo;
        private float spriteChangingTime;
        private bool isOnImageA;

        protected override void InitEvents()
        {
            var delegater = this.GetComponent<EventsControllerListener>();

            if (delegater == null)
            {
                delegater = this.gameObject.AddComponent<EventsControllerListener>();
            }

            delegater.OnEnableExecuted += OnEnabled;
            delegater.OnUpdateExecuted += OnUpdate;
        }

        protected override void OnStart()
        {
            spriteRenderer = GetComponent<SpriteRenderer>();
            this.spriteOne = SpritesRepository.GetSprite(74);
            this.spriteTwo = SpritesRepository.GetSprite(75);

            this.hpBar = (GameObject)Instantiate(PrefabResources.HpPrefab, this.transform.position, Quaternion.identity);
            this.originalHpScale = this.hpBar.transform.localScale.x;

            this.hitReceiver = this.GetComponent<EnemyHitReceiver>();
            this.GetComponent<EnemyHitReceiver>().OnDamageTaken += OnDamageTaken;

            this.explosionSpawner = GameManager.Instance.Pools.ExplosionSpawner;

            // Starts 2 units beyond the right edge; the 20-frame entry moves it 4 units left,
            // ending 2 units inside.
            this.transform.position = new Vector3(GameManager.Instance.CameraView.RightEdge + 2f, 0);

            this.spawnLocation = this.transform.FindChild(GameStrings.BossSpawnLocationName);
            // Child names are the base name with 2 or 3 appended by string concatenation.
            this.spawnLocationL = this.transform.FindChild(GameStrings.BossSpawnLocationName + 2);
            this.spawnLocationR = this.transform.FindChild(GameStrings.BossSpawnLocationName + 3);
            this.lastSpawnedLeft = true;

            GameManager.Instance.Messages.ShowMessage(GameStrings.BossArrivalText, 120, true, true, MessageDisplay.Palette.Default.Red, MessageDisplay.Palette.Default.DarkRed);
        }

        private void OnDamageTaken(int damageTaken)
        {
            // Damage stops raising this event once health reaches zero, so this branch runs once
            // per life.
            if(this.hitReceiver.CurrentHealth <= 0)
            {
                this.hpBar.gameObject.SetActive(false);
                this.isDying = true;
                // The death shake is centred on the position at the moment of death.
                defaultPosition = this.transform.position;
                GameManager.Instance.PlayerController.Statistics.AddBossKill();
            }
            else
            {
                // The health ratio scales the bar's width; 300 of 600 health gives half the
                // original width.
                var scale = ((float)this.hitReceiver.CurrentHealth / this.hitReceiver.MaxHealth);
                this.hpBar.transform.localScale = new Vector3(originalHpScale * scale, this.hpBar.transform.localScale.y, this.hpBar.transform.localScale.z);
                CreateNewExplosion(new Vector3(transform.position.x, transform.position.y));
            }
        }

        private void OnEnabled()
        {
            // Only the death state is reset on enable; entry, shake and firing progress carry
            // over.
            this.isDying = false;
            this.dyingStep = 0;
        }

        public void HandleOwnPosition()
        {
            if (GameManager.Instance.PlayerController.CurrentState == PlayerController.GameState.Playing)
            {
                var distance = Vector3.Distance(GameManager.Instance.PlayerObject.transform.position, this.transform.position);
                // Refreshed only while the game is in the Playing state; otherwise the last value
                // stays.
                playerIsNear = distance < 4;
            }
        }

        private void OnUpdate()
        {
            // Swaps between the two sprites every half second.
            if (spriteChangingTime < Time.time)
            {
                isOnImageA = !isOnImageA;
                if (isOnImageA)
                {
                    spriteRenderer.sprite = spriteOne;
                }
                else
                {
                    spriteRenderer.sprite = spriteTwo;
                }
                spriteChangingTime = Time.time + 0.5f;
            }
            if(shootingStart < Time.time && !isDying)
            {
                // The two side spawns fire in opposite directions; which fires which way follows
                // lastSpawnedLeft, which flips after each side jump.
                if (lastSpawnedLeft)
                {
                    GameManager.Instance.Pools.EnemyBulletSpawner.Spawn(spawnLocationR.position, Quaternion.identity);
                    GameManager.Instance.Pools.EnemyBulletSpawner.Spawn(spawnLocationL.position, Quaternion.Euler(0, 0, 180));
                }
                else
                {
                    GameManager.Instance.Pools.EnemyBulletSpawner.Spawn(spawnLocationL.position, Quaternion.identity);
                    GameManager.Instance.Pools.EnemyBulletSpawner.Spawn(spawnLocationR.position, Quaternion.Euler(0, 0, 180));
                }
                shootingStart = Time.time + 1f;
            }
            // Proximity is checked twice a second rather than every frame.
            if (handleTime < Time.time)
            {
                this.HandleOwnPosition();
                handleTime = Time.time + .5f;
            }
            if (isDying)
            {
                // Counts frames, not seconds: an explosion every 20 frames, then at frame 120 the
                // final blast, bonus bars and deactivation.
                if (dyingStep == 20)
                {
                    CreateNewExplosion(new Vector3(transform.position.x + 0.1f, transform.position.y));
                }
                else if (dyingStep == 40)
                {
                    CreateNewExplosion(new Vector3(transform.position.x + 0.1f, transform.position.y + 0.1f));
                }
                else if (dyingStep == 60)
                {
                    CreateNewExplosion(new Vector3(transform.position.x, transform.position.y + 0.1f));
                }
                else if (dyingStep == 80)
                {
                    CreateNewExplosion(new Vector3(transform.position.x - 0.1f, transform.position.y + 0.1f));
                }
                else if (dyingStep == 100)
                {
                    CreateNewExplosion(new Vector3(transform.position.x + 0.1f, transform.position.y - 0.1f));
                }
                else if (dyingStep == 120)
                {
                    CreateNewExplosion(new Vector3(transform.position.x, transform.position.y));
                    SoundManager.Instance.PlayZombieExplosion();
                    GameManager.Instance.SpawnBonusBars(10);
                    this.gameObject.SetActive(false);
                }
                transform.position = new Vector3(defaultPosition.x + UnityEngine.Random.Range(-0.2f, 0.2f),
                                            defaultPosition.y + UnityEngine.Random.Range(-0.2f, 0.2f));
                dyingStep++;
            }
            else
            {
                // The health bar trails 1 unit below the boss while it is alive.
                hpBar.transform.position = new Vector3(transform.position.x, transform.position.y - 1, hpBar.transform.position.z);
                if (!hasEntered)
                {
                    facesPlayer = true;
                    if (entryFrames < 20)
                    {
                        entryFrames++;
                        transform.position = new Vector3(transform.position.x + (-0.2f), transform.position.y, transform.position.z);
                    }
                    else
                        hasEntered = true;
                }
                else if (!hasPaused)
                {
                    // 80 idle frames before the next phase; hasPaused is cleared after each firing
                    // cycle, so this pause repeats.
                    if (this.pauseFrames < 80)
                        this.pauseFrames++;
                    else
                        this.hasPaused = true;
                }
                else if (!hasShaken)
                {
                    // hasShaken is never cleared, so the shake happens once; later cycles go
                    // straight from pause to firing.
                    facesPlayer = true;
                    if (shakeFrames == 0)
                    {
                        // The shake centre is captured on the first shake frame only.
                        defaultPosition = transform.position;
                    }
                    if (shakeFrames < 120)
                    {
                        transform.position = new Vector3(defaultPosition.x + UnityEngine.Random.Range(-0.2f, 0.2f),
                                            defaultPosition.y + UnityEngine.Random.Range(-0.2f, 0.2f));
                        shakeFrames++;
                    }
                    else
                        hasShaken = true;
                }
                else if (!hasFinishedFiring)
                {
                    facesPlayer = false;
                    var direction = (GameManager.Instance.PlayerObject.transform.position - transform.position);
                    transform.rotation = Quaternion.LookRotation(Vector3.forward, direction);

                    currentRotation = transform.rotation;
                    // Each burst is two boss bullets: one along the current aim, one spread up to
                    // 30 degrees to either side.
                    if (numberOfShotsFired > 60)
                    {
                        GameManager.Instance.Pools.BossBulletSpawner.Spawn(this.spawnLocation.position, currentRotation);
                        GameManager.Instance.Pools.BossBulletSpawner.Spawn(this.spawnLocation.position, Quaternion.Euler(0, 0, transform.rotation.eulerAngles.z + UnityEngine.Random.Range(-30f, 30f)));

                        aimToTheRight = !aimToTheRight;
                        numberOfShotsFired = 0;
                        numberOfSpawns++;
                    }
                    else
                    {
                        numberOfShotsFired++;
                    }

                    if (aimToTheRight)
                    {
                        transform.rotation = Quaternion.AngleAxis(currentRotation.eulerAngles.magnitude + (numberOfShotsFired), Vector3.forward);
                    }
                    else
                    {
                        transform.rotation = Quaternion.AngleAxis(currentRotation.eulerAngles.magnitude + (8 - numberOfShotsFired), Vector3.forward);
                    }
                    numberOfShotsFired++;
                    // After two bursts the cycle restarts with a pause.
                    if (numberOfSpawns > 1)
                    {
                        numberOfShotsFired = 0;
                        numberOfSpawns = 0;
                        hasPaused = false;
                        pauseFrames = 0;

                        // If the player was within 4 units at the last check, the boss jumps to
                        // the opposite edge, 2 units inside it.
                        if (this.playerIsNear)
                        {
                            if (this.lastSpawnedLeft == true)
                            {
                                transform.position = new Vector3(GameManager.Instance.CameraView.LeftEdge + 2f, transform.position.y, 0);
                                this.lastSpawnedLeft = false;
                            }
                            else
                            {
                                transform.position = new Vector3(GameManager.Instance.CameraView.RightEdge - 2f, transform.position.y, 0);
                                this.lastSpawnedLeft = true;
                            }
                            // Cleared so another jump needs a fresh proximity check.
                            this.playerIsNear = false;
                        }
                    }
                }

                if (facesPlayer)
                {
                    var direction = (GameManager.Instance.PlayerObject.transform.position - transform.position);
                    transform.rotation = Quaternion.LookRotation(Vector3.forward, direction);
                }
            }
        }

        public void CreateNewExplosion(Vector3 position)
        {
            this.explosionSpawner.Spawn(position, Quaternion.identity);
        }
    }
}
