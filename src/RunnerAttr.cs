/*
 * Drives the player's ship each update: it reads input, turns the ship, fires, moves it, and
 * passes the new position through ScreenHelper.WrapPosition. With mouse support the ship faces the
 * cursor, fires while the left button is held, and moves 0.05 units per frame with W, A, S and D.
 * With touch support it faces the aim stick, fires while the aim stick is touched, and moves along
 * the move stick at a speed that ramps up and down. OnStart must run before the first update,
 * because it finds the gun tips, gun objects, bullet pool, view bounds and touch control that the
 * update uses.
 */
using UnityEngine;

public class RunnerAttr : EventsController
{
    /// <summary>
    /// Current touch movement speed in units per second; it ramps toward its cap while the move
    /// stick is held and decays to 0 on release.
    /// </summary>
    public float MoveStep;
    private GameObject StartPosition;
    private GameObject MachineGunTip1;
    private GameObject MachineGunTip2;
    private GameObject MachineGun;
    private GameObject MachineGunPicture;
    private bool currentSide;
    private TouchControl _damageTaken;
    /// <summary>
    /// Time of the last shot, compared against ShootDelay.
    /// </summary>
    private float deltaTime;
    private ViewBounds viewBounds;
    private ProjectilePool bullet;
    private bool isExit;
    private bool isSwich;
    public float ShootDelay = 0.44f;
    public float MoveLenght = 1.6f;
    public float MoveSensivity = 0.5f;
    public float MoveCompression = 0.4f;

    public RunnerAttr()
    {
    }

    protected override void InitEvents()
    {
        var c = GetComponent<EventsControllerListener>();

        if (c == null)
        {
            c = this.gameObject.AddComponent<EventsControllerListener>();
        }

        c.OnUpdateExecuted += this.OnUpdateExecute;
    }

    protected override void OnStart()
    {
        // Expects child 0 to hold the two gun tips as its first two children.
        this.StartPosition = this.transform.GetChild(0).gameObject;
        this.MachineGunTip1 = this.StartPosition.transform.GetChild(0).gameObject;
        this.MachineGunTip2 = this.StartPosition.transform.GetChild(1).gameObject;
        // GameObject.Find returns null when no active object has the name, so both objects must be
        // active when OnStart runs. The gun is hidden only after it is found, because Find cannot
        // locate inactive objects.
        this.MachineGunPicture = GameObject.Find(GameStrings.MachineGunPictureName).gameObject;
        this.MachineGun = GameObject.Find(GameStrings.MachineGunName).gameObject;
        this.MachineGun.SetActive(false);

        this.bullet = new ProjectilePool(PrefabResources.PlayerBulletPrefab, 100);

        this.viewBounds = new ViewBounds(Camera.main);
        this.viewBounds.FitInView(12.0f, 6.8f, new Vector2(0.0f, 1f));

        this._damageTaken = new TouchControl(
                PrefabResources.GamePadButtonPrefab,
                PrefabResources.GamePadButtonPrefab
            );
    }

    private void OnUpdateExecute()
    {
        // PlaceSticks runs once, on the first update only.
        if (!isExit)
        {
            _damageTaken.PlaceSticks();
            isExit = true;
        }
        
        _damageTaken.ReadTouches();
        
        var position = this.transform.position;
        
        if (Config.IsMouseSupported)
        {
            var angleOfCursor = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            this.transform.rotation = Quaternion.LookRotation(Vector3.forward, angleOfCursor - this.transform.position);

            if (Input.GetMouseButton(0))
            {
                this.Shoot(this.transform.rotation);
            }

            // Keyboard steps are fixed per frame and not scaled by Time.deltaTime; W and D
            // together move 0.05 on each axis.
            if (Input.GetKey(KeyCode.W))
            {
                position = new Vector3(position.x, position.y + 0.05f, 0);
            }

            if (Input.GetKey(KeyCode.A))
            {
                position = new Vector3(position.x - 0.05f, position.y, 0);
            }

            if (Input.GetKey(KeyCode.D))
            {
                position = new Vector3(position.x + 0.05f, position.y, 0);
            }

            if (Input.GetKey(KeyCode.S))
            {
                position = new Vector3(position.x, position.y - 0.05f, 0);
            }
        }
        else if (Config.IsTouchSupported)
        {
            if (this._damageTaken.IsMoveTouched)
            {
                // Example: holding from rest, MoveStep goes 0, 0.5, 1.0, 1.5, 2.0 and stops at
                // 2.0, since 1.5 is still below MoveLenght 1.6. On release it drops by 0.4 per
                // frame and reaches 0 after about five frames.
                if (this.MoveStep < this.MoveLenght)
                {
                    this.MoveStep += this.MoveSensivity;
                }
            }
            else
            {
                if (this.MoveStep > 0)
                {
                    this.MoveStep -= this.MoveCompression;
                    
                    if (this.MoveStep < 0)
                    {
                        this.MoveStep = 0;
                    }
                }
            }
            
            // The rotation follows the aim stick every frame, whether or not it is touched.
            this.transform.rotation = Quaternion.LookRotation(Vector3.forward, this._damageTaken.AimTouchPoint - this._damageTaken.AimStickOrigin);

            if (_damageTaken.IsAimTouched)
            {
                this.Shoot(this.transform.rotation);
            }

            if (this.MoveStep > 0)
            {
                // The move stick's direction becomes a z angle, and (-sin, cos) is the up axis
                // turned by that angle; for example, 90 degrees gives (-1, 0), moving left.
                double fireDegree = Mathf.Deg2Rad*Quaternion
                    .LookRotation(Vector3.forward, this._damageTaken.MoveTouchPoint - this._damageTaken.MoveStickOrigin).eulerAngles.z;
                var stepV3 =
                    new Vector3(Mathf.Sin((float) fireDegree)*-1, Mathf.Cos((float) fireDegree)) * Time.deltaTime*
                    this.MoveStep;
                
                // Touch movement is scaled by frame time, so MoveStep reads as units per second.
                position = this.transform.position + stepV3;
            }
        }
        
        // Every path ends with a clamp to the bounds set by FitInView.
        this.transform.position = ScreenHelper.WrapPosition(position, this.viewBounds);
    }
    
    private void Shoot(Quaternion quaternion)
    {
        var isNeededForFire = true;
        
        // Example: after a shot at 1.00 seconds with ShootDelay 0.44, the next shot fires on the
        // first call after 1.44.
        if (Time.time > this.deltaTime + this.ShootDelay)
        {
            isNeededForFire = false;

            if (this.currentSide)
            {
                // Random.Range with ints excludes its upper bound, so each bullet's angle deviates
                // by -2 to 1 degrees.
                this.bullet.SpawnProjectile(this.MachineGunTip1.transform.position,
                    Quaternion.Euler(0.0f, 0.0f, quaternion.eulerAngles.z + Random.Range(-2, 2)), ProjectilePool.ProjectileOwner.Player);
            }
            else
            {
                this.bullet.SpawnProjectile(this.MachineGunTip2.transform.position,
                    Quaternion.Euler(0.0f, 0.0f, quaternion.eulerAngles.z + Random.Range(-2, 2)), ProjectilePool.ProjectileOwner.Player);
            }

            this.currentSide = !this.currentSide;
        }
        
        // The shot time is recorded only when a shot fired, so held input between shots does not
        // postpone the next one.
        if (!isNeededForFire)
        {
            this.deltaTime = Time.time;
        }
        
        // Runs on the first Shoot call only: the gun object appears and its picture's renderer is
        // turned off.
        if (!this.isSwich)
        {
            this.MachineGun.SetActive(true);
            this.MachineGunPicture.GetComponent<Renderer>().enabled = false;
            this.isSwich = true;
        }
    }
}
