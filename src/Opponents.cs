/*
 * Ensures the Opponents prefab carries an OpponentsAttr, adding one only when it is missing.
 */
using UnityEngine;

public class Opponents : Registrator
{
    public Opponents()
        : base()
    {
    }

    public override void Registrate()
    {
        var obj = PrefabResources.Opponents;
        var com = obj.GetComponent<OpponentsAttr>();
        if (com == null)
        {
            com = obj.AddComponent<OpponentsAttr>();
        }
    }
}
