using UnityEngine;

/// <summary>
/// singleton의 interface 제공
/// </summary>

public class SoundManager {

    /// <summary>
    /// Lazily built single instance; constructing it also builds both sound managers.
    /// </summary>
    private static SoundManager sharedSoundManager_;
    public enum INTERNAL_LIST { UI = 2 } // PlaySFX play counts; UI buttons play twice, as PlaySFX(2, 2, ...)
    public GameObject go_SoundMono_ = null;

    /// <summary>
    /// BGM manager
    /// </summary>
    private BGMManager bgmManager_;
    /// <summary>
    /// SFX manager
    /// </summary>
    private SFXManager sfxManager_;

    /// <summary>
    /// constructor
    /// </summary>
    public SoundManager()
    {
        // The BGM manager is built before go_SoundMono_ is set; playBGM reads that field, so it
        // must not run from inside this constructor.
        bgmManager_ = new BGMManager();
        sfxManager_ = new SFXManager();

        // Reuses the existing "SoundMono" object, which receives the BGM fade-out callback, so it
        // survives scene loads along with the audio objects.
        go_SoundMono_ = GameObject.Find("SoundMono");

        if (go_SoundMono_ == null)
        {
            go_SoundMono_ = new GameObject("SoundMono");
            go_SoundMono_.AddComponent<Sound_Mono>();
            go_SoundMono_.AddComponent<DontDestroy>();
        }
    }

    /// <summary>
    /// Gets the shared sound manager
    /// </summary>
    /// <value>The shared sound manager</value>
    public static SoundManager SharedSoundManager
    {
        get
        {
            if (sharedSoundManager_ == null)
            {
                sharedSoundManager_ = new SoundManager();
            }
            return sharedSoundManager_;
        }
    }

    /// <summary>
    /// destructor
    /// </summary>
    ~SoundManager()
    {
        bgmManager_ = null;
        sfxManager_ = null;
    }

    //BGM
    /// <summary>
    /// Play background music
    /// </summary>
    /// <param name="value"> 0 : loop, else : play once </param>
    /// <param name="index"> background music number </param>
    public void PlayBGM(int value, int index)
    {
        bgmManager_.playBGM(value, index);
    }

    /// <summary>
    /// Mute or Unmute the bgm
    /// </summary>
    /// <param name="value"> True or False </param>
    public void SetBGMMute(bool value)
    {
        bgmManager_.setBGMMute(value);
    }

    /// <summary>
    /// Callback after the BGM fade-out; swaps the clip and fades it back in.
    /// </summary>
    public void ChangeBGMClip(int index)
    {
        bgmManager_.changeBGMClip(index);
    }

    /// <summary>
    /// Set the volume of bgm
    /// </summary>
    /// <param name="value"> volume </param>
    public void SetBGMVolume(float value)
    {
        bgmManager_.setBGMVolume(value);
    }

    //SFX
    /// <summary>
    /// Play sound effect
    /// </summary>
    /// <param name="value"> play count </param>
    /// <param name="index"> sfx number </param>
    public void PlaySFX(int value, int index)
    {
        // Goes to an overload that plays nothing.
        sfxManager_.playSFX(value, index);
    }

    public void PlaySFX(int value, int index, float gap, float volume)
    {
        sfxManager_.playSFX(value, index, gap, volume);
    }

    /// <summary>
    /// Mute or Unmute the sfx
    /// </summary>
    /// <param name="value"> true or false </param>
    public void SetSFXMute(bool value)
    {
        sfxManager_.setSFXMute(value);
    }

    /// <summary>
    /// Stop the sound effect
    /// </summary>
    /// <param name="value"> stop count </param>
    /// <param name="index"> sfx number </param>
    public void StopSFX(int value, int index)
    {
        sfxManager_.stopSFX(value, index);
    }
}
