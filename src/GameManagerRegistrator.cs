using UnityEngine;

public class GameManagerRegistrator : Registrator
{
    public GameManagerRegistrator()
    {
    }

    /// <summary>
    /// Makes sure a GameManager exists on PrefabResources.GameManagerPrefab and adds one only when none is present.
    /// </summary>
    public override void Registrate()
    {
        var managerObject = PrefabResources.GameManagerPrefab;
        var manager = managerObject.GetComponent<GameManager>();

        if (manager == null)
        {
            manager = managerObject.AddComponent<GameManager>();
        }
    }
}
