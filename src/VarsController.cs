using UnityEngine;

/// <summary>
/// Attaches the Vars scene controller to the Vars object if it has none yet.
/// </summary>
public class VarsController : ExceptionController
{
    public VarsController() : base()
    {
    }

    public override void Registrate()
    {
        var resourceObj = MenuSections.Vars;
        var com = resourceObj.GetComponent<Vars>();

        if (com == null)
        {
            com = resourceObj.AddComponent<Vars>();
        }
    }
}
