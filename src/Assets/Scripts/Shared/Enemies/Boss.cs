using System;
using UnityEngine;

namespace Assets.Scripts.Shared.Enemies
{
    public class Boss : SharedDelegater
    {
        private Transform spawnLocation;
        private Transform spawnLocationL;
        private Transform spawnLocationR;
        private bool lastSpawnedLeft;
        private bool playerIsNear;
        private EnemyHitReceiver hitReceiver;
        private GameObject hpBar;
        private float originalHpScale;
        private ObjectSpawner explosionSpawner;
        private bool isShooting;
        private int numberOfShotsFired;
        private bool isAiming;
        private int aimCounter;
        private bool isAiming2;
        private int aimCounter2;
        private Vector3 defaultPosition;

        private bool isAiming3;
        private int aimCounter3;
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
            var delegater = this.GetComponent<Delegater>();

            if (delegater == null)
            {
                delegater = this.gameObject.AddComponent<Delegater>();
            }

            delegater.OnEnableExecuted += OnEnable;
            delegater.OnUpdateExecuted += OnUpdate;
        }

        protected override void OnStart()
        {
            spriteRenderer = GetComponent<SpriteRenderer>();
            this.spriteOne = SpritesRepository.GetSprite(74);
            this.spriteTwo = SpritesRepository.GetSprite(75);

            this.hpBar = (GameObject)Instantiate(PrefabsRepository.HpPrefab, this.transform.position, Quaternion.identity);
            this.originalHpScale = this.hpBar.transform.localScale.x;

            this.hitReceiver = this.GetComponent<EnemyHitReceiver>();
            this.GetComponent<EnemyHitReceiver>().OnDamageTaken += OnDamageTaken;

            this.explosionSpawner = LevelManager.Instance.GameObjectsManager.ExplosionSpawner;

            this.transform.position = new Vector3(LevelManager.Instance.Camera.Right + 2f, 0);

            this.spawnLocation = this.transform.FindChild(Constants.ENEMY_BOSS_SPAWN_GAMEOBECT_NAME);
            this.spawnLocationL = this.transform.FindChild(Constants.ENEMY_BOSS_SPAWN_GAMEOBECT_NAME + 2);
            this.spawnLocationR = this.transform.FindChild(Constants.ENEMY_BOSS_SPAWN_GAMEOBECT_NAME + 3);
            this.lastSpawnedLeft = true;

            LevelManager.Instance.SoundManager.PlaySound(Constants.BOSSONGID, 120, true, true, ColorsRepository.Palette.Current.MainSlowBlueColor, ColorsRepository.Palette.Current.StandardMainSoundingColor);
        }

        private void OnDamageTaken(int damageTaken)
        {
            if(this.hitReceiver.CurrentHealth <= 0)
            {
                this.hpBar.gameObject.SetActive(false);
                this.isDying = true;
                defaultPosition = this.transform.position;
                LevelManager.Instance.GameStateManager.Statistics.AddBossKill();
            }
            else
            {
                var scale = ((float)this.hitReceiver.CurrentHealth / (float)this.hitReceiver.MaxHealth);
                this.hpBar.transform.localScale = new Vector3(originalHpScale * scale, this.hpBar.transform.localScale.y, this.hpBar.transform.localScale.z);
                CreateNewExplosion(new Vector3(transform.position.x, transform.position.y));
            }
        }

        private void OnEnable()
        {
            this.isDying = false;
            this.dyingStep = 0;
        }

        public void HandleOwnPosition()
        {
            if (LevelManager.Instance.GameStateManager.CurrentState == GameState.Playing)
            {
                var distance = Vector3.Distance(LevelManager.Instance.PlayerObject.transform.position, this.transform.position);
                playerIsNear = distance < 4;
            }
        }

        private void OnUpdate()
        {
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
            if(shootingStart < Time.time)
            {
                if (lastSpawnedLeft)
                {
                    LevelManager.Instance.GameObjectsManager.EnemyBulletSpawner.SpawnObject(spawnLocationR.position, Quaternion.Euler(0, 0, 0));
                    LevelManager.Instance.GameObjectsManager.EnemyBulletSpawner.SpawnObject(spawnLocationL.position, Quaternion.Euler(0, 0, 180));
                }
                else
                {
                    LevelManager.Instance.GameObjectsManager.EnemyBulletSpawner.SpawnObject(spawnLocationL.position, Quaternion.Euler(0, 0, 0));
                    LevelManager.Instance.GameObjectsManager.EnemyBulletSpawner.SpawnObject(spawnLocationR.position, Quaternion.Euler(0, 0, 180));
                }
                shootingStart = Time.time + 1f;
            }
            if (handleTime < Time.time)
            {
                this.HandleOwnPosition();
                handleTime = Time.time + .5f;
            }
            if (isDying)
            {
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
                    SoundPlayer.Instance.PlayBossExplosion();
                    LevelManager.Instance.AddToXp(10);
                    this.gameObject.SetActive(false);
                }
                transform.position = new Vector3(defaultPosition.x + UnityEngine.Random.Range(-0.2f, 0.2f),
                                            defaultPosition.y + UnityEngine.Random.Range(-0.2f, 0.2f));
                dyingStep++;
            }
            else
            {
                hpBar.transform.position = new Vector3(transform.position.x, transform.position.y - 1, hpBar.transform.position.z);
                if (!isAiming2)
                {
                    isShooting = true;
                    if (aimCounter2 < 20)
                    {
                        aimCounter2++;
                        transform.position = new Vector3(transform.position.x + (-0.2f), transform.position.y, transform.position.z);
                    }
                    else
                        isAiming2 = true;
                }
                else if (!isAiming)
                {
                    if (this.aimCounter < 80)
                        this.aimCounter++;
                    else
                        this.isAiming = true;
                }
                else if (!isAiming3)
                {
                    isShooting = true;
                    if (aimCounter3 == 0)
                    {
                        defaultPosition = transform.position;
                    }
                    if (aimCounter3 < 120)
                    {
                        transform.position = new Vector3(defaultPosition.x + UnityEngine.Random.Range(-0.2f, 0.2f),
                                            defaultPosition.y + UnityEngine.Random.Range(-0.2f, 0.2f));
                        aimCounter3++;
                    }
                    else
                        isAiming3 = true;
                }
                else if (!hasFinishedFiring)
                {
                    isShooting = false;
                    var direction = (LevelManager.Instance.PlayerObject.transform.position - transform.position);
                    transform.rotation = Quaternion.LookRotation(Vector3.forward, direction);

                    currentRotation = transform.rotation;
                    if (numberOfShotsFired > 60)
                    {
                        LevelManager.Instance.GameObjectsManager.BossBulletSpawner.SpawnObject(this.spawnLocation.position, currentRotation);
                        LevelManager.Instance.GameObjectsManager.BossBulletSpawner.SpawnObject(this.spawnLocation.position, Quaternion.Euler(0, 0, transform.rotation.eulerAngles.z + UnityEngine.Random.Range(-30f, 30f)));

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
                    if (numberOfSpawns > 1)
                    {
                        numberOfShotsFired = 0;
                        numberOfSpawns = 0;
                        isAiming = false;
                        aimCounter = 0;

                        if (this.playerIsNear)
                        {
                            if (this.lastSpawnedLeft == true)
                            {
                                transform.position = new Vector3(LevelManager.Instance.Camera.Left + 2f, transform.position.y, 0);
                                this.lastSpawnedLeft = false;
                            }
                            else
                            {
                                transform.position = new Vector3(LevelManager.Instance.Camera.Right - 2f, transform.position.y, 0);
                                this.lastSpawnedLeft = true;
                            }
                            this.playerIsNear = false;
                        }
                    }
                }

                if (isShooting)
                {
                    var direction = (LevelManager.Instance.PlayerObject.transform.position - transform.position);
                    transform.rotation = Quaternion.LookRotation(Vector3.forward, direction);
                }
            }
        }

        public void CreateNewExplosion(Vector3 position)
        {
            this.explosionSpawner.SpawnObject(position, Quaternion.identity);
        }
    }
}
