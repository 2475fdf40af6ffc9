using Assets.Scripts.Shared.Delegaters;

/// <summary>
/// Main menu achievements button; a click hands over to T82.P90.M162.
/// </summary>
public class AchievementsButton : ButtonDelegater
{
    public override void ButtonOnClick()
    {
        T82.P90.M162();
    }
}
