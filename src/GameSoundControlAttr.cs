/*
 * Keeps the sound button's two icons in line with the saved mute setting and toggles that setting
 * on click. The setting is read from the saved file on start and on every enable, so a change made
 * elsewhere shows the next time the button is enabled. A click flips the local flag, redraws the
 * icons and hands the new value to SoundManager, which saves it.
 */
using Assets.Scripts.Shared.Delegaters;
using UnityEngine;

public class GameSoundControlAttr : ButtonDelegater
{
    /// <summary>
    /// True when the saved value is 1, the value SoundManager.SoundControl treats as muted.
    /// </summary>
    private bool serverSoundOn;
    private GameObject soundOn;
    private GameObject soundOff;
    
    public GameSoundControlAttr() : base()
    {
    }

    public override void ButtonOnStart()
    {
        this.serverSoundOn = Saver.GetIntFromFile(Config.SoundMutedKey, Config.PrefsPassword, 0) == 1;
        // ChangeSound dereferences these two children, so it depends on ButtonOnStart having run,
        // and the button needs at least two children.
        this.soundOn = this.transform.GetChild(0).gameObject;
        this.soundOff = this.transform.GetChild(1).gameObject;
        this.ChangeSound();
    }

    public override void OnEnableExecutedOverridable()
    {
        this.serverSoundOn = Saver.GetIntFromFile(Config.SoundMutedKey, Config.PrefsPassword, 0) == 1;
        this.ChangeSound();
    }

    public override void ButtonOnClick()
    {
        // Example: starting from false, a click sets true, shows the second child's icon and mutes
        // through SoundControl(true).
        this.serverSoundOn = !this.serverSoundOn;
        this.ChangeSound();
        SoundManager.Instance.SoundControl(this.serverSoundOn);
    }
    
    private void ChangeSound()
    {
        if (this.serverSoundOn)
        {
            // The true state shows the second child and hides the first; the else branch does the
            // reverse.
            this.soundOn.GetComponent<Renderer>().enabled = false;
            this.soundOff.GetComponent<Renderer>().enabled = true;
        }
        else
        {
            this.soundOn.GetComponent<Renderer>().enabled = true;
            this.soundOff.GetComponent<Renderer>().enabled = false;
        }
    }
}
