using UnityEngine;

/// <summary>
/// Sets the launcher to pre-build 10 inactive zombies from MenuSections.Zombie.
/// </summary>
public class ZombieLauncher : ExceptionController
{
    public ZombieLauncher() : base()
    {
    }

    public override void Registrate()
    {
        var resourceObj = MenuSections.Launcher;
        var com = resourceObj.GetComponent<ZombieLauncherAttr>();

        if (com == null)
        {
            com = resourceObj.AddComponent<ZombieLauncherAttr>();
        }

        com.Zombie = MenuSections.Zombie;
        com.HowManyZombiesStart = 10;
    }
}
