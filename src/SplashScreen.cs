using UnityEngine;

/// <summary>
/// Attaches SplashScreenAttr to the menu event object if it has none yet.
/// </summary>
public class SplashScreen : ExceptionController
{
    public SplashScreen() : base()
    {
    }

    public override void Registrate()
    {
        var obj = MenuSections.MenuEvent;
        var com = obj.GetComponent<SplashScreenAttr>() ?? obj.AddComponent<SplashScreenAttr>();
    }
}
