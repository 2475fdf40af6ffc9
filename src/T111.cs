using UnityEngine;

/// <summary>
/// Adds T112 to both player prefabs and fills its twelve sprite slots.
/// </summary>
public class T111 : Registrator
{
    public override void Registrate()
    {
        GameObject[] players = new[]
        {
            T99.P102,
            T99.P106
        };

        foreach (GameObject player in players)
        {
            var playerSpritesheet = player.GetComponent<T112>();
            if (playerSpritesheet == null)
            {
                playerSpritesheet = player.AddComponent<T112>();
            }

            // Slots come from T100.M208 with indices 9 to 12 and 62 to 69. T112 drops any null
            // result later.
            playerSpritesheet.F660 = T100.M208(9);
            playerSpritesheet.F661 = T100.M208(10);
            playerSpritesheet.F662 = T100.M208(11);
            playerSpritesheet.F663 = T100.M208(12);
            playerSpritesheet.F664 = T100.M208(62);
            playerSpritesheet.F665 = T100.M208(63);
            playerSpritesheet.F666 = T100.M208(64);
            playerSpritesheet.F667 = T100.M208(65);
            playerSpritesheet.F668 = T100.M208(66);
            playerSpritesheet.F669 = T100.M208(67);
            playerSpritesheet.F670 = T100.M208(68);
            playerSpritesheet.F671 = T100.M208(69);
        }
    }
}
