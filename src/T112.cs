using System.Linq;
using UnityEngine;

/// <summary>
/// Picks a random skin and spawns hit effects from the shared pool when damage is taken.
/// </summary>
public class T112 : EventsController
{
    private EnemyHitReceiver carrierScript;
    private ObjectPool damageEffectPool;
    public Sprite F660;
    public Sprite F661;
    public Sprite F662;
    public Sprite F663;
    public Sprite F664;
    public Sprite F665;
    public Sprite F666;
    public Sprite F667;
    public Sprite F668;
    public Sprite F669;
    public Sprite F670;
    public Sprite F671;
    private Sprite[] availableSprites;
    private int spriteCount;
    private SpriteRenderer spriteRenderer;

    protected override void OnStart()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        carrierScript = GetComponent<EnemyHitReceiver>();
        carrierScript.OnDamageTaken += HandleDamageTaken;
        damageEffectPool = T106.P181.P182.P204;

        var sprites = new[]
        {
            F660,
            F661,
            F662,
            F663,
            F664,
            F665,
            F666,
            F667,
            F668,
            F669,
            F670,
            F671
        }.ToList();

        // Empty slots are removed so only set sprites can be picked. At least one must remain, or
        // the index below fails.
        sprites.RemoveAll(s => s == null);

        spriteCount = sprites.Count();
        availableSprites = sprites.ToArray();

        ApplyRandomSprite();
    }

    protected override void InitEvents()
    {
        EventsControllerListener updateHandler = GetComponent<EventsControllerListener>();
        if (updateHandler == null)
        {
            updateHandler = gameObject.AddComponent<EventsControllerListener>();
        }
    }

    public void M244(Vector3 position)
    {
        damageEffectPool.Spawn(position, Quaternion.identity);
    }

    void HandleDamageTaken(int damageTaken)
    {
        // A killing hit spawns five effects: one in the centre and four 0.1 units off on the
        // diagonals.
        if (carrierScript.CurrentHealth <= 0)
        {
            M244(new Vector3(transform.position.x, transform.position.y));
            M244(new Vector3(transform.position.x + 0.1f, transform.position.y + 0.1f));
            M244(new Vector3(transform.position.x - 0.1f, transform.position.y - 0.1f));
            M244(new Vector3(transform.position.x - 0.1f, transform.position.y + 0.1f));
            M244(new Vector3(transform.position.x + 0.1f, transform.position.y - 0.1f));
        }
        else
        {
            M244(new Vector3(transform.position.x, transform.position.y));
        }
    }

    private void ApplyRandomSprite()
    {
        // Integer Random.Range excludes the upper bound, so any index from 0 to spriteCount - 1
        // can come up.
        spriteRenderer.sprite = availableSprites[Random.Range(0, spriteCount)];
    }
}
