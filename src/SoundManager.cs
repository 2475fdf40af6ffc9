/*
 * Provides one shared SoundManager that loads the game's audio clips from Resources and plays them
 * through a single AudioSource. Instance creates it on first use, and the constructor reads the
 * saved mute flag and loads every clip by name. One-shot sounds go through the private PlaySound
 * overloads, which do nothing while muted. The two looped tracks go through PlayLoop, which always
 * sets clip, loop and volume but starts playback only when unmuted. SoundControl changes the mute
 * state, saves it, and stops or restarts the source.
 */
using System.Security.Cryptography;
using UnityEngine;

public class SoundManager
{
    public AudioClip Splash;
    public AudioClip Splash2;
    public AudioClip Splash3;
    public AudioClip PistolSound;
    public AudioClip RifleSound;
    public AudioClip ShotgunSound;
    public AudioClip BazookaSound;
    public AudioClip ExplosionSound;
    public AudioClip CountDownSound;
    public AudioClip CountDownSound2;
    public AudioClip ScoreBarSound;
    public AudioClip ZombieExplosionSound;
    public AudioClip GameOverSound;
    public AudioClip RocketStation;
    public AudioClip CrazyEscape;
    public AudioClip Reload;
    public AudioClip Powerup_s;
    
    private AudioSource audio;
    private static SoundManager sound;
    private bool soundOff;

    public SoundManager()
    {
        // A stored value of 1 means muted; SoundControl writes 1 when it mutes.
        this.soundOff = Saver.GetIntFromFile(Config.SoundMutedKey, Config.PrefsPassword, 0) == 1;
        // Resources.Load returns null for a missing asset, and the cast keeps that null. Some
        // asset names differ from their fields, such as CountDown2Sound for CountDownSound2 and
        // PowerUpSound for Powerup_s.
        this.Splash = (AudioClip)Resources.Load("Splash", typeof(AudioClip));
        this.Splash2 = (AudioClip)Resources.Load("Splash2", typeof(AudioClip));
        this.Splash3 = (AudioClip)Resources.Load("Splash3", typeof(AudioClip));
        this.PistolSound = (AudioClip)Resources.Load("PistolSound", typeof(AudioClip));
        this.RifleSound = (AudioClip)Resources.Load("RifleSound", typeof(AudioClip));
        this.ShotgunSound = (AudioClip)Resources.Load("ShotgunSound", typeof(AudioClip));
        this.BazookaSound = (AudioClip)Resources.Load("BazookaSound", typeof(AudioClip));
        this.ExplosionSound = (AudioClip)Resources.Load("ExplosionSound", typeof(AudioClip));
        this.CountDownSound = (AudioClip)Resources.Load("CountDownSound", typeof(AudioClip));
        this.CountDownSound2 = (AudioClip)Resources.Load("CountDown2Sound", typeof(AudioClip));
        this.ScoreBarSound = (AudioClip)Resources.Load("ScoreBarSound", typeof(AudioClip));
        this.ZombieExplosionSound = (AudioClip)Resources.Load("ZombieExplosionSound", typeof(AudioClip));
        this.GameOverSound = (AudioClip)Resources.Load("GameOverSound", typeof(AudioClip));
        this.RocketStation = (AudioClip)Resources.Load("RocketStation", typeof(AudioClip));
        this.CrazyEscape = (AudioClip)Resources.Load("CrazyEscape", typeof(AudioClip));
        this.Reload = (AudioClip)Resources.Load("Reload", typeof(AudioClip));
        this.Powerup_s = (AudioClip)Resources.Load("PowerUpSound", typeof(AudioClip));
    }

    public AudioSource Source
    {
        get
        {
            // A new source is made whenever the old one is gone or its object is inactive. The
            // replacement sits on a fresh GameObject, lacks the clip and loop that PlayLoop set,
            // and has volume back at 1.
            if (this.audio == null || this.audio.gameObject == null || !this.audio.gameObject.activeSelf)
            {
                // The GameObject is created in the current scene, so if a scene change destroys
                // it, the next access builds another.
                var v = new GameObject();
                v.AddComponent<AudioSource>();
                this.audio = v.GetComponent<AudioSource>();
                this.audio.priority = 128;
                this.audio.volume = 1;
                this.audio.pitch = 1;
            }

            return this.audio;
        }
    }

    public static SoundManager Instance
    {
        get
        {
            // The shared instance is only ever assigned here, so the constructor and its read of
            // the saved mute flag run once per run.
            if (sound == null)
            {
                sound = new SoundManager();
            }

            return sound;
        }
    }

    /// <summary>
    /// The parameter is true to mute. It is stored and saved as 1 (or 0 when unmuting), and muting
    /// stops a playing source. Unmuting calls Play on whatever clip the source currently holds,
    /// such as a loop left by PlayLoop.
    /// </summary>
    public void SoundControl(bool muteSound)
    {
        this.soundOff = muteSound;
        Saver.SaveToFile(Config.SoundMutedKey, !muteSound ? 0 : 1, Config.PrefsPassword);
        if (muteSound)
        {
            if (this.Source.isPlaying)
            {
                this.Source.Stop();
            }
        }
        else
        {
            this.Source.Play();
        }
    }

    /// <summary>
    /// Sounds requested while muted are dropped rather than queued, so unmuting does not replay
    /// them.
    /// </summary>
    private void PlaySound(AudioClip sound)
    {
        if (!this.soundOff)
        {
            this.Source.PlayOneShot(sound);
        }
    }

    /// <summary>
    /// vol is passed to PlayOneShot as its volume scale for this source.
    /// </summary>
    private void PlaySound(AudioClip sound, float vol)
    {
        if (!this.soundOff)
        {
            this.Source.PlayOneShot(sound, vol);
        }
    }

    /// <summary>
    /// Clip, loop and volume are assigned even while muted, so a later SoundControl(false) starts
    /// this loop; playback begins here only when unmuted and the source is idle.
    /// </summary>
    private void PlayLoop(AudioClip sound, float vol)
    {
        this.Source.volume = vol;
        this.Source.loop = true;
        this.Source.clip = sound;
        if (!this.soundOff && !this.Source.isPlaying)
        {
            this.Source.Play();
        }
    }

    public void PlayPistol()
    {
        this.PlaySound(this.PistolSound);
    }

    public void PlayReload()
    {
        this.PlaySound(this.Reload, 1.3f);
    }

    public void PlayRifle()
    {
        this.PlaySound(this.RifleSound);
    }

    public void PlayBazooka()
    {
        this.PlaySound(this.BazookaSound, 1.5f);
    }

    public void PlayShotgun()
    {
        this.PlaySound(this.ShotgunSound);
    }

    public void PlaySplash()
    {
        this.PlaySound(this.Splash, 3f);
    }

    public void PlaySplash2()
    {
        this.PlaySound(this.Splash2, 3f);
    }

    public void PlaySplash3()
    {
        this.PlaySound(this.Splash3, 3f);
    }

    public void PlayExplosion()
    {
        this.PlaySound(this.ExplosionSound, 2f);
    }

    public void PlayCountDown()
    {
        this.PlaySound(this.CountDownSound, 2f);
    }

    public void PlayCountDown2()
    {
        this.PlaySound(this.CountDownSound2, 2f);
    }

    public void PlayScoreBar()
    {
        this.PlaySound(this.ScoreBarSound, 3f);
    }

    public void PlayZombieExplosion()
    {
        this.PlaySound(this.ZombieExplosionSound, 2.5f);
    }

    public void PlayGameOver()
    {
        this.PlaySound(this.GameOverSound, 2f);
    }

    public void PlayCrazyEscape()
    {
        this.PlayLoop(this.CrazyEscape, 1.2f);
    }

    public void PlayRocketStation()
    {
        this.PlayLoop(this.RocketStation, 1.2f);
    }

    public void PlayPowerUp()
    {
        this.PlaySound(this.Powerup_s, 3f);
    }
}
