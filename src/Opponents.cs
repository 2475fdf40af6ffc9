using UnityEngine;

/// <summary>
/// Attaches OpponentsAttr to the opponents object if it has none yet.
/// </summary>
public class Opponents : ExceptionController
{
    public Opponents()
        : base()
    {
    }

    public override void Registrate()
    {
        var obj = MenuSections.Opponents;
        var com = obj.GetComponent<OpponentsAttr>() ?? obj.AddComponent<OpponentsAttr>();
    }
}
