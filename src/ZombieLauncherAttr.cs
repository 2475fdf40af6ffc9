/*
 * Shows one zombie icon per player life in a row. OnStart builds HowManyZombiesStart inactive
 * copies of the Zombie prefab under this object. ZombieInit later activates one per life, spaced
 * along x, and moves the row under the score label, and KillZombie hides one icon per call.
 * ZombieInit indexes the prebuilt array, so Lives must not exceed HowManyZombiesStart and OnStart
 * must already have run, which IsStarted reports.
 */
using System.Linq;
using UnityEngine;

public class ZombieLauncherAttr : EventsController
{
    private int howManyZombies;
    public GameObject Zombie;
    public int HowManyZombiesStart;
    private GameObject[] zombies;
    private bool isStarted;

    public ZombieLauncherAttr() : base()
    {
    }

    protected override void InitEvents()
    {
        var c = GetComponent<EventsControllerListener>();

        if (c == null)
        {
            c = this.gameObject.AddComponent<EventsControllerListener>();
        }
    }

    protected override void OnStart()
    {
        this.zombies = new GameObject[this.HowManyZombiesStart];

        for (int i = 0; i < this.HowManyZombiesStart; i++)
        {
            var zombie = (GameObject)Instantiate
            (
                this.Zombie,
                this.transform.position,
                Quaternion.identity
            );

            zombie.SetActive(false);

            zombie.transform.parent = this.gameObject.transform;

            zombies[i] = zombie;
        }

        this.isStarted = true;
    }

    public void ZombieInit()
    {
        this.howManyZombies = GameManager.Instance.PlayerController.Lives;

        for (int i = 0; i < this.howManyZombies; i++)
        {
            GameObject zombie = this.zombies[i];
            zombie.SetActive(true);
            // Example: with 3 lives, the icons sit at local x 0, 0.45 and 0.9.
            zombie.transform.localPosition = new Vector3(i * 0.45f, 0.0f);
        }

        var border = GameObject.FindGameObjectWithTag(GameStrings.BorderTag);
        var b = border.GetComponent<ScoreLabel>();

        // The row is placed half a prefab width right of the label's PositionX and two and a half
        // prefab heights below its PositionY, at z -5.
        this.transform.position = new Vector3
        (
            x: b.PositionX + this.Zombie.GetComponent<Renderer>().bounds.size.x / 2,
            y: b.PositionY - this.Zombie.GetComponent<Renderer>().bounds.size.y * 2.5f,
            z: -5
        );
    }

    public bool IsStarted()
    {
        return this.isStarted;
    }

    public void KillZombie()
    {
        this.howManyZombies--;
        // The active icon with the largest x, the rightmost, is hidden. With none active,
        // FirstOrDefault gives null and only the counter drops, so the counter can go below zero.
        var zombie = zombies.OrderByDescending(n => n.transform.position.x).FirstOrDefault(n => n.activeSelf);

        if (zombie != null)
        {
            zombie.SetActive(false);
        }
    }
}
