/*
 * Each enable picks a new random heading and speed and stops any attack, each hit adds 10 updates
 * of pause, and bumping another zombie picks a new heading. Each update first spends pause ticks
 * and then advances the emitter's cooldown. It then walks while off-screen, continues an attack in
 * progress, starts one when the mouth trigger is hit during play, or otherwise walks. OnStart must
 * run before the first update, because it supplies the player, bounds, hit receiver and emitter.
 */
using UnityEngine;

/// <summary>
/// Zombie movement: it wanders with a wobble off-screen, and when active it aims and fires at
/// the player through the emitter.
/// </summary>
public class ZombieAttr : EventsController
{
    private PlayerController player;
    private EnemyHitReceiver hitReceiver;
    private ViewBounds bounds;
    private Emitter emitter;
    private Vector3 fireVector3;
    private Quaternion fireQuaternion;
    /// <summary>
    /// Updates left to skip; while this is positive, the emitter cooldown does not advance either.
    /// </summary>
    private int pauseTicks;
    public float BaseSpeed;
    private bool hasAimed;
    public int AttackCooldown;
    public int AttackDelay;
    private int currentStep;
    private float speed;
    private float randomRotAngle;
    private bool rotateLeft;
    
    public ZombieAttr() : base()
    {
    }

    protected override void InitEvents()
    {
        var c = this.GetComponent<EventsControllerListener>();

        if (c == null)
        {
            c = this.gameObject.AddComponent<EventsControllerListener>();
        }
        
        c.OnEnableExecuted += this.OnEnableExecuted;
        c.OnTriggerEnter2DExecuted += this.OnTriggerEntered;
        c.OnUpdateExecuted += this.OnUpdateExecute;
    }

    protected override void OnStart()
    {
        this.player = GameManager.Instance.PlayerController;
        this.bounds = GameManager.Instance.CameraView;
        this.hitReceiver = this.GetComponent<EnemyHitReceiver>();
        this.hitReceiver.OnDamageTaken += this.ZombieOnDamageTaken;
        // The emitter receives AttackCooldown and AttackDelay as they stand at start, so later
        // changes to those fields do not reach it.
        this.emitter = new Emitter(this.AttackCooldown, this.AttackDelay, this.transform, this.hitReceiver, 20, 3f);
    }

    private void ZombieOnDamageTaken(int damageTaken)
    {
        // Hits add to the pause, so two hits in quick succession give 20 updates; SetPauseTicks
        // replaces the count instead.
        this.pauseTicks += 10;
    }

    private void OnEnableExecuted()
    {
        this.CalculatingVectors();
        this.RandomizeSpeed();
        // The emitter is created in OnStart, so an enable before that finds it null.
        if (this.emitter != null)
        {
            this.emitter.StopAttack();
        }
    }

    private void CalculatingVectors()
    {
        // Random.Range with ints excludes the upper bound, so headings fall within 0 to 359
        // degrees.
        int degrees = Random.Range(0, 360);
        float angle = degrees * Mathf.Deg2Rad;
        // (-sin, cos) is the up axis turned by degrees about z, so it matches fireQuaternion; for
        // example, 90 degrees gives (-1, 0, 0), facing and moving left.
        this.fireVector3 = new Vector3
        (
            Mathf.Sin(angle) * -1,
            Mathf.Cos(angle),
            0
        );

        this.fireQuaternion = Quaternion.AngleAxis(degrees, Vector3.forward);

        this.transform.rotation = this.fireQuaternion;
    }

    private void OnTriggerEntered(Collider2D col)
    {
        if (col.tag == GameStrings.ZombieTag)
        {
            this.CalculatingVectors();
        }
    }
    
    public void SetPauseTicks(int steps)
    {
        this.pauseTicks = steps;
    }

    private void OnUpdateExecute()
    {
        if (this.pauseTicks > 0)
        {
            this.pauseTicks--;
            return;
        }

        this.emitter.AdvanceCooldown();
        
        // Off-screen zombies only walk; they neither aim nor attack.
        if (!this.GetComponent<Renderer>().isVisible)
        {
            this.TakeStep();
            return;
        }

        if (this.emitter.IsAttacking)
        {
            this.emitter.AdvanceAttack();
        }
        else if (this.hitReceiver.MouthTriggered && this.player.CurrentState == PlayerController.GameState.Playing)
        {
            if (this.emitter.CanAttack())
            {
                // Aims straight at the player and faces it before firing.
                this.fireVector3 = this.player.transform.position - this.transform.position;
                this.fireVector3.Normalize();
                this.transform.rotation = Quaternion.LookRotation(Vector3.forward, this.fireVector3);
                this.emitter.BeginAttack(this.transform.rotation);
            }
            
            // This is set even when the emitter is cooling down, so leaving the mouth trigger
            // always leads to a fresh random heading.
            this.hasAimed = true;
        }
        else
        {
            // After aiming, the heading points at the player, so a new random heading replaces it
            // before walking resumes.
            if (this.hasAimed)
            {
                this.CalculatingVectors();
                this.hasAimed = false;   
            }
            
            this.TakeStep();
        }
    }

    /// <summary>
    /// Moves along fireVector3 scaled by the per-spawn speed and clamps the position through
    /// ScreenHelper.
    /// </summary>
    private void TakeStep()
    {
        Vector3 tempPosition = this.transform.position;
        tempPosition += this.fireVector3 * this.speed * Time.deltaTime;
        tempPosition = ScreenHelper.WrapPosition(tempPosition, this.bounds);
        this.transform.position = tempPosition;
        // The wobble turns only the transform; fireVector3 is unchanged, so the walking direction
        // stays the same.
        if (this.currentStep > 10)
        {
            // On every 11th step randomRotAngle cycles through 3, 6, 9 and 0, and rotateLeft flips
            // each time it resets.
            if (this.randomRotAngle > 6)
            {
                this.rotateLeft = !this.rotateLeft;
                this.randomRotAngle = 0;
            }
            else
            {
                this.randomRotAngle += 3;
            }

            if (this.rotateLeft)
            {
                // fireQuaternion turns only about z, so the magnitude of its Euler angles is its z
                // angle; for example, heading 90 with randomRotAngle 6 gives 96 here and 87 in the
                // other branch.
                this.transform.rotation = Quaternion.AngleAxis(this.fireQuaternion.eulerAngles.magnitude + this.randomRotAngle, Vector3.forward);
            }
            else
            {
                this.transform.rotation = Quaternion.AngleAxis(this.fireQuaternion.eulerAngles.magnitude + 3 + this.randomRotAngle * -1, Vector3.forward);
            }
            
            this.currentStep = 0;
        }
        else
        {
            this.currentStep++;
        }
    }

    private void RandomizeSpeed()
    {
        // BaseSpeed varies by ±20% per spawn; with BaseSpeed 0.5 it falls between 0.4 and 0.6 units per
        // second.
        this.speed = this.BaseSpeed * Random.Range(0.8f, 1.2f);
    }
}
