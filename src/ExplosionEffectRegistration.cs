/// <summary>
/// Sets up the shared explosion prefab asset, so every instance created from it afterwards starts
/// with these values.
/// </summary>
public class ExplosionEffectRegistration : Registrator {
    public ExplosionEffectRegistration() {
    }
    public override void Registrate() {
        UnityEngine.GameObject prefab = T99.P146;
        T92 animation = prefab.GetComponent<T92>();
        // The component is added only when it is missing, so running registration twice still
        // leaves a single T92.
        if (animation == null) {
            animation = prefab.AddComponent<T92>();
        }
        animation.F458 = 0.1f;
        // The counter must exceed this value, so each sprite stays for F459 + 2
        // updates, which is 3 here.
        animation.F459 = 1;
        // Ten frames fill the slots F460 to F469, which OnStart packs into the sprite array.
        animation.F460 = T100.M208(40);
        animation.F461 = T100.M208(42);
        animation.F462 = T100.M208(44);
        animation.F463 = T100.M208(46);
        animation.F464 = T100.M208(48);
        animation.F465 = T100.M208(50);
        animation.F466 = T100.M208(52);
        animation.F467 = T100.M208(54);
        animation.F468 = T100.M208(56);
        animation.F469 = T100.M208(58);
    }
}
