using Assets.Scripts.Shared.Delegaters;

/// <summary>
/// Settings button handler; a click hands over to MenuManager.Instance.ShowSettings.
/// </summary>
public class SettingsButton : ButtonDelegater
{
    public override void ButtonOnClick()
    {
        MenuManager.Instance.ShowSettings();
    }
}
