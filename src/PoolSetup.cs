/// <summary>
/// On start, hands ScreenHelper.SetupPlatform the named background parent object and a new
/// expandable, unparented pool of 100 background tiles.
/// </summary>
public class PoolSetup : EventsController {
    public PoolSetup() {
    }
    protected override void InitEvents() {
    }
    protected override void OnStart() {
        ScreenHelper.SetupPlatform(UnityEngine.GameObject.Find(GameStrings.BackgroundParentName), new ObjectPool(PrefabResources.BackgroundTilePrefab, 100, true, string.Empty));
    }
}
