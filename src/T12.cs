using UnityEngine;

/// <summary>
/// Sets F18 to 20 on the loaded prefab, so instances made from it afterwards start with it.
/// </summary>
public class T12 : Registrator
{
    public override void Registrate()
    {
        GameObject slave = Resources.Load<GameObject>(T146.P257);

        var script = slave.GetComponent<T13>();
        if (script == null)
        {
            script = slave.AddComponent<T13>();
        }

        script.F18 = 20;
    }
}
