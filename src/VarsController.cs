/*
 * Ensures the Vars prefab carries a Vars component, adding one only when it has none.
 */
using UnityEngine;

public class VarsController : Registrator
{
    public VarsController() : base()
    {
    }

    public override void Registrate()
    {
        var resourceObj = PrefabResources.VarsPrefab;
        var com = resourceObj.GetComponent<Vars>();

        if (com == null)
        {
            com = resourceObj.AddComponent<Vars>();
        }
    }
}
