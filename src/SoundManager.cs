using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// Lazy singleton that loads every clip from Resources once and plays them through one shared
/// AudioSource.
/// </summary>
public class T157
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
    private static T157 sound;
    private bool soundOff;

    public T157()
    {
        // A stored value of 1 means muted; the pref name reads as the opposite, but M282
        // writes 1 when it mutes.
        this.soundOff = T54.M87(T76.F313, T76.F304, 0) == 1;
        this.Splash = (AudioClip)Resources.Load("Splash", typeof(AudioClip));
        this.Splash2 = (AudioClip)Resources.Load("Splash2", typeof(AudioClip));
        this.Splash3 = (AudioClip)Resources.Load("Splash3", typeof(AudioClip));
        this.PistolSound = (AudioClip)Resources.Load("PistolSound", typeof(AudioClip));
        this.RifleSound = (AudioClip)Resources.Load("RifleSound", typeof(AudioClip));
        this.ShotgunSound = (AudioClip)Resources.Load("ShotgunSound", typeof(AudioClip));
        this.BazookaSound = (AudioClip)Resources.Load("BazookaSound", typeof(AudioClip));
        this.ExplosionSound = (AudioClip)Resources.Load("ExplosionSound", typeof(AudioClip));
        this.CountDownSound = (AudioClip)Resources.Load("CountDownSound", typeof(AudioClip));
        // The resource name "CountDown2Sound" differs from the field name; renaming the asset
        // means changing this string.
        this.CountDownSound2 = (AudioClip)Resources.Load("CountDown2Sound", typeof(AudioClip));
        this.ScoreBarSound = (AudioClip)Resources.Load("ScoreBarSound", typeof(AudioClip));
        this.ZombieExplosionSound = (AudioClip)Resources.Load("ZombieExplosionSound", typeof(AudioClip));
        this.GameOverSound = (AudioClip)Resources.Load("GameOverSound", typeof(AudioClip));
        this.RocketStation = (AudioClip)Resources.Load("RocketStation", typeof(AudioClip));
        this.CrazyEscape = (AudioClip)Resources.Load("CrazyEscape", typeof(AudioClip));
        this.Reload = (AudioClip)Resources.Load("Reload", typeof(AudioClip));
        // Loaded from "PowerUpSound", not from the field name.
        this.Powerup_s = (AudioClip)Resources.Load("PowerUpSound", typeof(AudioClip));
    }

    public AudioSource Source
    {
        get
        {
            // Makes a fresh AudioSource object when the old one is gone or inactive, so a scene
            // load never leaves callers holding a dead source.
            if (this.audio == null || this.audio.gameObject == null || !this.audio.gameObject.activeSelf)
            {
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

    public static T157 P392
    {
        get
        {
            // Not thread-safe; Unity calls this from the main thread only.
            if (sound == null)
            {
                sound = new T157();
            }

            return sound;
        }
    }

    /// <summary>
    /// True mutes, stops the current sound and stores 1; false stores 0 and restarts the source's
    /// current clip.
    /// </summary>
    public void M282(bool muteSound)
    {
        this.soundOff = muteSound;
        T54.M83(T76.F313, !muteSound ? 0 : 1, T76.F304);
        if (muteSound)
        {
            if (this.Source.isPlaying)
            {
                this.Source.Stop();
            }
        }
        else
        {
            // Play restarts the assigned clip, such as a loop set by PlayLoop, and does nothing
            // audible if no clip is set.
            this.Source.Play();
        }
    }

    private void PlaySound(AudioClip sound)
    {
        if (!this.soundOff)
        {
            this.Source.PlayOneShot(sound);
        }
    }

    /// <summary>
    /// Volume values above 1 passed here, such as 3f, are volume scales for PlayOneShot.
    /// </summary>
    private void PlaySound(AudioClip sound, float vol)
    {
        if (!this.soundOff)
        {
            this.Source.PlayOneShot(sound, vol);
        }
    }

    /// <summary>
    /// Clip, volume and loop are set even when muted, so unmuting through M282 starts this
    /// loop.
    /// </summary>
    private void PlayLoop(AudioClip sound, float vol)
    {
        this.Source.volume = vol;
        this.Source.loop = true;
        this.Source.clip = sound;
        // Does not restart while something is already playing, so a second loop request only swaps
        // the clip field.
        if (!this.soundOff && !this.Source.isPlaying)
        {
            this.Source.Play();
        }
    }

    public void M286()
    {
        this.PlaySound(this.PistolSound);
    }

    public void M287()
    {
        this.PlaySound(this.Reload, 1.3f);
    }

    public void M288()
    {
        this.PlaySound(this.RifleSound);
    }

    public void M289()
    {
        this.PlaySound(this.BazookaSound, 1.5f);
    }

    public void M290()
    {
        this.PlaySound(this.ShotgunSound);
    }

    public void M291()
    {
        this.PlaySound(this.Splash, 3f);
    }

    public void M292()
    {
        this.PlaySound(this.Splash2, 3f);
    }

    public void M293()
    {
        this.PlaySound(this.Splash3, 3f);
    }

    public void M294()
    {
        this.PlaySound(this.ExplosionSound, 2f);
    }

    public void M295()
    {
        this.PlaySound(this.CountDownSound, 2f);
    }

    public void M296()
    {
        this.PlaySound(this.CountDownSound2, 2f);
    }

    public void M297()
    {
        this.PlaySound(this.ScoreBarSound, 3f);
    }

    public void M298()
    {
        this.PlaySound(this.ZombieExplosionSound, 2.5f);
    }

    public void M299()
    {
        this.PlaySound(this.GameOverSound, 2f);
    }

    public void M300()
    {
        this.PlayLoop(this.CrazyEscape, 1.2f);
    }

    public void M301()
    {
        this.PlayLoop(this.RocketStation, 1.2f);
    }

    public void M302()
    {
        this.PlaySound(this.Powerup_s, 3f);
    }
}
