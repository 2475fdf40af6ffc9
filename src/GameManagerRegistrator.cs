using UnityEngine;

public class GameManagerRegistrator : Registrator
{
    public GameManagerRegistrator()
    {
    }

    /// <summary>
    /// Makes sure a GameManager exists on T99.P147 and adds one only when none is present.
    /// </summary>
    public override void Registrate()
    {
        var managerObject = T99.P147;
        var manager = managerObject.GetComponent<GameManager>();

        if (manager == null)
        {
            manager = managerObject.AddComponent<GameManager>();
        }
    }
}
