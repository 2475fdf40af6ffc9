/*
 * Gives an enemy a random skin and pooled damage effects. OnStart collects the assigned skin
 * sprites, subscribes to the EnemyHitReceiver damage event and picks one sprite. Each damage event
 * then spawns effects from the game manager's ExplosionSpawner pool.
 */
using System.Linq;
using UnityEngine;

public class ZombieVisuals : EventsController
{
    private EnemyHitReceiver carrierScript;
    private ObjectPool damageEffectPool;
    public Sprite Skin0;
    public Sprite Skin1;
    public Sprite Skin2;
    public Sprite Skin3;
    public Sprite Skin4;
    public Sprite Skin5;
    public Sprite Skin6;
    public Sprite Skin7;
    public Sprite Skin8;
    public Sprite Skin9;
    public Sprite Skin10;
    public Sprite Skin11;
    private Sprite[] availableSprites;
    private int spriteCount;
    private SpriteRenderer spriteRenderer;

    protected override void OnStart()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        carrierScript = GetComponent<EnemyHitReceiver>();
        carrierScript.OnDamageTaken += HandleDamageTaken;
        damageEffectPool = GameManager.Instance.Pools.ExplosionSpawner;

        var sprites = new[]
        {
            Skin0,
            Skin1,
            Skin2,
            Skin3,
            Skin4,
            Skin5,
            Skin6,
            Skin7,
            Skin8,
            Skin9,
            Skin10,
            Skin11
        }.ToList();

        // Unassigned skin slots are dropped, so only set sprites can be chosen. The count and the
        // array are both taken after this filter.
        sprites.RemoveAll(s => s == null);

        spriteCount = sprites.Count();
        availableSprites = sprites.ToArray();

        ApplyRandomSprite();
    }

    protected override void InitEvents()
    {
        // Adds an EventsControllerListener only when the object has none, so repeated calls never
        // stack duplicates.
        EventsControllerListener updateHandler = GetComponent<EventsControllerListener>();
        if (updateHandler == null)
        {
            updateHandler = gameObject.AddComponent<EventsControllerListener>();
        }
    }

    public void SpawnDamageEffect(Vector3 position)
    {
        damageEffectPool.Spawn(position, Quaternion.identity);
    }

    void HandleDamageTaken(int damageTaken)
    {
        // Health at or below zero gives a burst of five effects, one at the centre and four at
        // diagonal offsets of 0.1. Any other hit gives a single effect at the centre. The damage
        // amount itself is not read.
        if (carrierScript.CurrentHealth <= 0)
        {
            SpawnDamageEffect(new Vector3(transform.position.x, transform.position.y));
            SpawnDamageEffect(new Vector3(transform.position.x + 0.1f, transform.position.y + 0.1f));
            SpawnDamageEffect(new Vector3(transform.position.x - 0.1f, transform.position.y - 0.1f));
            SpawnDamageEffect(new Vector3(transform.position.x - 0.1f, transform.position.y + 0.1f));
            SpawnDamageEffect(new Vector3(transform.position.x + 0.1f, transform.position.y - 0.1f));
        }
        else
        {
            SpawnDamageEffect(new Vector3(transform.position.x, transform.position.y));
        }
    }

    private void ApplyRandomSprite()
    {
        // Random.Range with int arguments excludes the upper bound, so with 3 skins the index is
        // 0, 1 or 2.
        spriteRenderer.sprite = availableSprites[Random.Range(0, spriteCount)];
    }
}
