/*
 * Ensures the ObjectDestroy prefab carries an ObjectDestroyControllerAttr, adding one only when it
 * has none.
 */
using UnityEngine;

public class ObjectDestroyController : Registrator
{
    public ObjectDestroyController() : base()
    {
    }

    public override void Registrate()
    {
        var obj = PrefabResources.ObjectDestroy;
        var com = obj.GetComponent<ObjectDestroyControllerAttr>();

        if (com == null)
        {
            com = obj.AddComponent<ObjectDestroyControllerAttr>();
        }
    }
}
