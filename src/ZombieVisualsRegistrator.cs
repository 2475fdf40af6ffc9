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
            PrefabResources.ZombiePrefab,
            PrefabResources.RangedZombiePrefab
        };

        foreach (GameObject zombie in zombies)
        {
            var visuals = zombie.GetComponent<ZombieVisuals>();
            if (visuals == null)
            {
                visuals = zombie.AddComponent<ZombieVisuals>();
            }

            // Slots come from SpritesRepository.GetSprite with indices 9 to 12 and 62 to 69. ZombieVisuals drops any null
            // result later.
            visuals.Skin0 = SpritesRepository.GetSprite(9);
            visuals.Skin1 = SpritesRepository.GetSprite(10);
            visuals.Skin2 = SpritesRepository.GetSprite(11);
            visuals.Skin3 = SpritesRepository.GetSprite(12);
            visuals.Skin4 = SpritesRepository.GetSprite(62);
            visuals.Skin5 = SpritesRepository.GetSprite(63);
            visuals.Skin6 = SpritesRepository.GetSprite(64);
            visuals.Skin7 = SpritesRepository.GetSprite(65);
            visuals.Skin8 = SpritesRepository.GetSprite(66);
            visuals.Skin9 = SpritesRepository.GetSprite(67);
            visuals.Skin10 = SpritesRepository.GetSprite(68);
            visuals.Skin11 = SpritesRepository.GetSprite(69);
        }
    }
}
