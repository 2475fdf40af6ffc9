using UnityEngine;

public class T101 : Registrator
{
    public T101()
    {
    }

    /// <summary>
    /// Reuses the T102 already on the player object or adds one, then overwrites its tuning fields
    /// each time.
    /// </summary>
    public override void Registrate()
    {
        var playerGO = T99.P143;
        var player = playerGO.GetComponent<T102>();

        if (player == null)
        {
            player = playerGO.AddComponent<T102>();
        }

        player.F558 = 3;
        player.F563 = 0.0f;
        player.F564 = 1.6f;
        player.F565 = 0.5f;
        player.F566 = 0.4f;
        player.F574 = T99.P113;
        player.F575 = 0.44f;
        player.F582 = 0.5f;
        player.F586 = 0.08f;
        player.F590 = 0.7f;
    }
}
