using System;
using UnityEngine;

namespace Assets.Scripts.Shared.Enemies
{
    public class T48 : EventsController
    {
        private Transform spawnLocation;
        private Transform spawnLocationL;
        private Transform spawnLocationR;
        private bool lastSpawnedLeft;
        private bool playerIsNear;
        private T57 hitReceiver;
        private GameObject hpBar;
        private float originalHpScale;
        private ObjectPool explosionSpawner;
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
            this.spriteOne = T100.M208(74);
            this.spriteTwo = T100.M208(75);

            this.hpBar = (GameObject)Instantiate(T99.HpPrefab, this.transform.position, Quaternion.identity);
            this.originalHpScale = this.hpBar.transform.localScale.x;

            this.hitReceiver = this.GetComponent<T57>();
            this.GetComponent<T57>().OnDamageTaken += OnDamageTaken;

            this.explosionSpawner = T106.P181.P182.P204;

            this.transform.position = new Vector3(T106.P181.P192.RightEdge + 2f, 0);

            this.spawnLocation = this.transform.FindChild(T146.P339);
            this.spawnLocationL = this.transform.FindChild(T146.P339 + 2);
            this.spawnLocationR = this.transform.FindChild(T146.P339 + 3);
            this.lastSpawnedLeft = true;

            T106.P181.P187.M280(T146.P327, 120, true, true, T147.T148.P379.P382, T147.T148.P379.P383);
        }

        private void OnDamageTaken(int damageTaken)
        {
            if(this.hitReceiver.P39 <= 0)
            {
                this.hpBar.gameObject.SetActive(false);
                this.isDying = true;
                defaultPosition = this.transform.position;
                T106.P181.P191.P176.M251();
            }
            else
            {
                var scale = ((float)this.hitReceiver.P39 / (float)this.hitReceiver.F164);
                this.hpBar.transform.localScale = new Vector3(originalHpScale * scale, this.hpBar.transform.localScale.y, this.hpBar.transform.localScale.z);
                CreateNewExplosion(new Vector3(transform.position.x, transform.position.y));
            }
        }

        private void OnEnabled()
        {
            this.isDying = false;
            this.dyingStep = 0;
        }

        public void HandleOwnPosition()
        {
            if (T106.P181.P191.F559 == T102.T104.F609)
            {
                var distance = Vector3.Distance(T106.P181.P184.transform.position, this.transform.position);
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
            if(shootingStart < Time.time && !isDying)
            {
                if (lastSpawnedLeft)
                {
                    T106.P181.P182.P208.Spawn(spawnLocationR.position, Quaternion.Euler(0, 0, 0));
                    T106.P181.P182.P208.Spawn(spawnLocationL.position, Quaternion.Euler(0, 0, 180));
                }
                else
                {
                    T106.P181.P182.P208.Spawn(spawnLocationL.position, Quaternion.Euler(0, 0, 0));
                    T106.P181.P182.P208.Spawn(spawnLocationR.position, Quaternion.Euler(0, 0, 180));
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
                    T157.P392.M298();
                    T106.P181.M225(10);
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
                    var direction = (T106.P181.P184.transform.position - transform.position);
                    transform.rotation = Quaternion.LookRotation(Vector3.forward, direction);

                    currentRotation = transform.rotation;
                    if (numberOfShotsFired > 60)
                    {
                        T106.P181.P182.P209.Spawn(this.spawnLocation.position, currentRotation);
                        T106.P181.P182.P209.Spawn(this.spawnLocation.position, Quaternion.Euler(0, 0, transform.rotation.eulerAngles.z + UnityEngine.Random.Range(-30f, 30f)));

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
                                transform.position = new Vector3(T106.P181.P192.LeftEdge + 2f, transform.position.y, 0);
                                this.lastSpawnedLeft = false;
                            }
                            else
                            {
                                transform.position = new Vector3(T106.P181.P192.RightEdge - 2f, transform.position.y, 0);
                                this.lastSpawnedLeft = true;
                            }
                            this.playerIsNear = false;
                        }
                    }
                }

                if (isShooting)
                {
                    var direction = (T106.P181.P184.transform.position - transform.position);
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
