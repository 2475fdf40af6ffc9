using UnityEngine;

/// <summary>
/// Enemy that moves toward the player with a side to side wobble.
/// </summary>
public class WobblingChaser : MonoBehaviour
{
    public float MoveSpeed;
    float wobbleAngle = 0.0f;
    bool isWobblingBack;
    float wobbleStep = 0.0f;
    float wobbleLimit;
    public float MaxWobbleAngle;
    float lastTargetSearchTime = 0;
    GameObject target;
    bool hasForcedDirection;
    float forcedDirectionEndTime;

    public bool IsStopped { get; private set; }

    void Start()
    {
    }

    public GameObject GetTarget()
    {
        return target;
    }

    void OnEnable()
    {
        ApplyRandomVariance();
        FindClosestTarget();
    }

    public void SetStopped(bool stop)
    {
        IsStopped = stop;
    }

    public void ForceDirection(Quaternion direction, float secs)
    {
        hasForcedDirection = true;
        forcedDirectionEndTime = Time.time + secs;
        transform.rotation = direction;
    }

    private void ApplyRandomVariance()
    {
        // Scale for netplay/variance
        MoveSpeed *= Random.Range(0.8f, 1.2f);
        // The step is half the speed. The limit is MaxWobbleAngle, or ten times the speed when MaxWobbleAngle is -1.
        // Speed 2 gives step 1 and limit 20.
        wobbleStep = MoveSpeed / 2;
        if (MaxWobbleAngle != -1)
        {
            wobbleLimit = MaxWobbleAngle;
        }
        else
        {
            wobbleLimit = MoveSpeed * 10;
        }
        // Uses the integer overload, so the start angle is a whole number from -20 to 19.
        wobbleAngle = Random.Range(-20, 20);
    }

    private void FindClosestTarget()
    {
        var players = new System.Collections.Generic.List<GameObject>();
        var player = GameObject.FindGameObjectWithTag(GameStrings.PlayerTag);
        // With no player tagged object the list stays empty and the target is not set.
        if (player != null)
        {
            players.Add(player);
        }

        // Large starting value so the first player found is always accepted.
        float lastDistance = 100000000;
        for (int i = 0; i < players.Count; i++)
        {
            float currentDistance = Vector3.Distance(this.transform.position, players[i].transform.position);
            // if the distance from carrier to player is smaller than the last distance from carrier to player it is cached
            if (lastDistance > currentDistance)
            {
                lastDistance = currentDistance;
                target = players[i];
            }
        }

        lastTargetSearchTime = Time.time;
    }

    void Update()
    {
        // Searches for a target again when it is lost or every 4 seconds.
        if (target == null || lastTargetSearchTime < Time.time - 4)
        {
            FindClosestTarget();
        }
        // With no player to go for, it waits.
        if (target == null)
        {
            return;
        }

        // Always face the player
        Vector3 direction;
        // While stopped, the forced direction is ignored and the enemy turns to the target.
        if (hasForcedDirection && !IsStopped)
        {
            // Keeps moving along the current facing. Mathf.Deg2Rad turns degrees into radians, and
            // (-sin z, cos z) is the object's up direction.
            direction = new Vector3(Mathf.Sin(Mathf.Deg2Rad * transform.rotation.eulerAngles.z) * -1, Mathf.Cos(Mathf.Deg2Rad * transform.rotation.eulerAngles.z), 0);

            if (forcedDirectionEndTime < Time.time)
            {
                hasForcedDirection = false;
            }
        }
        else
        {
            transform.rotation = Quaternion.LookRotation(Vector3.forward, target.transform.position - transform.position);
            direction = target.transform.position - transform.position;
        }

        if (!IsStopped)
        {
            // Swim towards the player
            direction.Normalize();
            transform.position += direction * MoveSpeed * Time.deltaTime;

            if (isWobblingBack)
            {
                // Bob smoothly up and down
                wobbleAngle -= wobbleStep;
                transform.rotation = Quaternion.AngleAxis(transform.rotation.eulerAngles.magnitude + wobbleAngle, Vector3.forward);
            }
            else
            {
                wobbleAngle += wobbleStep;
                transform.rotation = Quaternion.AngleAxis(transform.rotation.eulerAngles.magnitude + wobbleAngle, Vector3.forward);
            }

            // The wobble reverses once the angle passes plus or minus wobbleLimit.
            if (wobbleAngle > wobbleLimit)
            {
                isWobblingBack = true;
            }
            else if (wobbleAngle < wobbleLimit * -1)
            {
                isWobblingBack = false;
            }
        }
    }
}
