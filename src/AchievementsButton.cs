using Assets.Scripts.Shared.Delegaters;

/// <summary>
/// Main menu achievements button; a click hands over to MenuManager.Instance.ShowAchievements.
/// </summary>
public class AchievementsButton : ButtonDelegater
{
    public override void ButtonOnClick()
    {
        MenuManager.Instance.ShowAchievements();
    }
}
