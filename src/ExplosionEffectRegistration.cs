/// <summary>
/// Sets up the explosion effect prefab. It adds an ExplosionAnimation if the prefab has none, then
/// sets a growth of 0.1 per update, a FramesPerSprite of 1, and ten SpritesRepository sprites at
/// indices 40 to 58 in steps of two. The changes land on the cached prefab object, so clones made
/// from it afterwards start with these values.
/// </summary>
public class ExplosionEffectRegistration : Registrator {
    public ExplosionEffectRegistration() {
    }
    public override void Registrate() {
        UnityEngine.GameObject prefab = PrefabResources.ExplosionEffectPrefab;
        ExplosionAnimation animation = prefab.GetComponent<ExplosionAnimation>();
        if (animation == null) {
            animation = prefab.AddComponent<ExplosionAnimation>();
        }
        animation.ScaleStep = 0.1f;
        animation.FramesPerSprite = 1;
        animation.Frame0 = SpritesRepository.GetSprite(40);
        animation.Frame1 = SpritesRepository.GetSprite(42);
        animation.Frame2 = SpritesRepository.GetSprite(44);
        animation.Frame3 = SpritesRepository.GetSprite(46);
        animation.Frame4 = SpritesRepository.GetSprite(48);
        animation.Frame5 = SpritesRepository.GetSprite(50);
        animation.Frame6 = SpritesRepository.GetSprite(52);
        animation.Frame7 = SpritesRepository.GetSprite(54);
        animation.Frame8 = SpritesRepository.GetSprite(56);
        animation.Frame9 = SpritesRepository.GetSprite(58);
    }
}
