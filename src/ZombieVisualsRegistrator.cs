using UnityEngine;

/// <summary>
/// Adds ZombieVisuals to both zombie prefabs and fills its twelve sprite slots.
/// </summary>
public class ZombieVisualsRegistrator : Registrator
{
    public override void Registrate()
    {
        GameObject[] zombies = new[]
        {
            T99.P102,
            T99.P106
        };

        foreach (GameObject zombie in zombies)
        {
            var visuals = zombie.GetComponent<ZombieVisuals>();
            if (visuals == null)
            {
                visuals = zombie.AddComponent<ZombieVisuals>();
            }

            // Slots come from T100.M208 with indices 9 to 12 and 62 to 69. ZombieVisuals drops any null
            // result later.
            visuals.Skin0 = T100.M208(9);
            visuals.Skin1 = T100.M208(10);
            visuals.Skin2 = T100.M208(11);
            visuals.Skin3 = T100.M208(12);
            visuals.Skin4 = T100.M208(62);
            visuals.Skin5 = T100.M208(63);
            visuals.Skin6 = T100.M208(64);
            visuals.Skin7 = T100.M208(65);
            visuals.Skin8 = T100.M208(66);
            visuals.Skin9 = T100.M208(67);
            visuals.Skin10 = T100.M208(68);
            visuals.Skin11 = T100.M208(69);
        }
    }
}
