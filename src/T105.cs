using UnityEngine;

public class T105 : Registrator
{
    public T105()
    {
    }

    /// <summary>
    /// Makes sure a T106 exists on T99.P147 and adds one only when none is present.
    /// </summary>
    public override void Registrate()
    {
        var playerGO = T99.P147;
        var player = playerGO.GetComponent<T106>();

        if (player == null)
        {
            player = playerGO.AddComponent<T106>();
        }
    }
}
