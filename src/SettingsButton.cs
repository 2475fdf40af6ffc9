using Assets.Scripts.Shared.Delegaters;

/// <summary>
/// Start button handler; a click hands over to T82.P90.M163.
/// </summary>
public class SettingsButton : ButtonDelegater
{
    public override void ButtonOnClick()
    {
        T82.P90.M163();
    }
}
