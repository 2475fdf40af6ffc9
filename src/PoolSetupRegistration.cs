/// <summary>
/// Makes sure the pool host prefab carries a PoolSetup component, adding one only when it is
/// missing, so clones start with it.
/// </summary>
public class PoolSetupRegistration : Registrator {
    public PoolSetupRegistration() {
    }
    public override void Registrate() {
        UnityEngine.GameObject prefab = PrefabResources.PoolHostPrefab;
        PoolSetup setup = prefab.GetComponent<PoolSetup>();
        if (setup == null) {
            setup = prefab.AddComponent<PoolSetup>();
        }
    }
}
