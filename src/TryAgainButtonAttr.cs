/*
 * Spawns from the shared boss bullet pool, at this object's position and rotation, on a fixed
 * count of updates. OnStart takes the pool from GameManager and sets the period, and each enable
 * restarts the count.
 */
using System.Security.Cryptography;
using UnityEngine;

public class TryAgainButtonAttr : EventsController
{
    private int startOverValue;
    private int currentStep;
    private ObjectPool pool;
    
    public TryAgainButtonAttr() : base()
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
        c.OnUpdateExecuted += this.OnUpdateExecuted;
    }

    protected override void OnStart()
    {
        this.pool = GameManager.Instance.Pools.BossBulletSpawner;
        this.startOverValue = 3;
    }
    
    private void OnEnableExecuted()
    {
        this.currentStep = 0;
    }

    /// <summary>
    /// Example: with startOverValue 3, the updates after an enable count 1, 2, 3, and the fourth
    /// update spawns and resets the count to 0, so a spawn comes every fourth update.
    /// </summary>
    private void OnUpdateExecuted()
    {
        if (this.currentStep >= this.startOverValue)
        {
            this.pool.Spawn(this.transform.position, this.transform.rotation);
            this.currentStep = 0;
            return;
        }

        this.currentStep++;
    }
}
