/*
 * Ensures the MenuEvent prefab carries a SplashScreenAttr, adding one only when it has none.
 */
using UnityEngine;

public class SplashScreen : Registrator
{
    public SplashScreen() : base()
    {
    }

    public override void Registrate()
    {
        var obj = PrefabResources.MenuEvent;
        var com = obj.GetComponent<SplashScreenAttr>();
        if (com == null)
        {
            com = obj.AddComponent<SplashScreenAttr>();
        }
    }
}
