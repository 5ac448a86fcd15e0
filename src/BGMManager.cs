using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Manager of BGM
/// </summary>

public class BGMManager {

    /// <summary>
    /// Index 1 is loaded from Resources with this path plus the number; every other index comes
    /// from an asset bundle named "BS_LunaticNight_BGM_" plus the number.
    /// </summary>
    private const string BGM_FILE_PATH = "Sound/BGM/BS_LunaticNight_BGM_";
    private const float BGM_SOUNDTIME = 2.0f;

    /// <summary>
    /// The go_BGM object
    /// </summary>
    private GameObject go_BGM;
    /// <summary>
    /// The go_Mono object
    /// </summary>
    private GameObject go_Mono;
    /// <summary>
    /// The bgm list
    /// </summary>
    private List<AudioClip> bgmList_;

    /// <summary>
    /// constructor
    /// </summary>
    public BGMManager()
    {
        // Get bgm object and add component as script. Do not destroy it
        go_BGM = GameObject.Find("BGM");
        // Reuses an existing "BGM" object so a second manager does not create another persistent
        // audio source.
        if (go_BGM == null)
        {
            go_BGM = new GameObject("BGM");
            go_BGM.AddComponent<AudioSource>();
            go_BGM.AddComponent<DontDestroy>();
        }

        // Initialize the setting of audio
        go_BGM.audio.playOnAwake = false;
        go_BGM.audio.loop = true;
        go_BGM.audio.volume = 1.0f;

        // add sound clip list
        bgmList_ = new List<AudioClip>();

        //내부리소스로 처리
        bgmList_.Add(Resources.Load(BGM_FILE_PATH + "1") as AudioClip);

    }

    /// <summary>
    /// destructor
    /// </summary>
    ~BGMManager()
    {
        bgmList_ = null;
    }

    /// <summary>
    /// play background music
    /// </summary>
    /// <param name="value"> 0 : loop, else : play once </param>
    /// <param name="index"> bgm number </param>
    public void playBGM(int value, int index)
    {
        AssetBundle ab = null;
        Hashtable hash = new Hashtable();

        // A loop request for the clip already looping is ignored, so re-entering a scene does not
        // restart the music.
        if (value == 0)
        {
            if (index == 1)
            {
                if (go_BGM.audio.clip == bgmList_[0] && go_BGM.audio.loop == true)
                {
                }
                else
                {
                    go_BGM.audio.loop = true;
                    // Fades the volume to zero over two seconds, then Sound_Mono.ChangeBGMClip
                    // swaps in the new clip and fades back up.
                    hash.Add("volume", 0.0f);
                    hash.Add("time", BGM_SOUNDTIME);
                    hash.Add("oncomplete", "ChangeBGMClip");
                    hash.Add("oncompletetarget", SoundManager.SharedSoundManager.go_SoundMono_);
                    hash.Add("oncompleteparams", index);
                    iTween.AudioTo(go_BGM, hash);
                }
            }
            else
            {
                ab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_LunaticNight_BGM_" + index);

                // Loads the clip from the bundle just to compare it with the playing one.
                if (go_BGM.audio.clip == (AudioClip)ab.Load("BS_LunaticNight_BGM_" + index) && go_BGM.audio.loop == true)
                {
                }
                else
                {
                    go_BGM.audio.loop = true;
                    hash.Add("volume", 0.0f);
                    hash.Add("time", BGM_SOUNDTIME);
                    hash.Add("oncomplete", "ChangeBGMClip");
                    hash.Add("oncompletetarget", SoundManager.SharedSoundManager.go_SoundMono_);
                    hash.Add("oncompleteparams", index);
                    iTween.AudioTo(go_BGM, hash);
                }
            }           
        }
        else
        {
            // Play-once requests always fade and swap, even when the same clip is playing.
            go_BGM.audio.loop = false;

            hash.Add("volume", 0.0f);
            hash.Add("time", BGM_SOUNDTIME);
            hash.Add("oncomplete", "ChangeBGMClip");
            hash.Add("oncompletetarget", SoundManager.SharedSoundManager.go_SoundMono_);
            hash.Add("oncompleteparams", index);
            iTween.AudioTo(go_BGM, hash);

        }

        //Sound option 체크해서 mute 처리
        if (GameManager.SharedGameManager.GetBGMData() == 1)
        {
            setBGMMute(false);
        }
        else
        {
            setBGMMute(true);
        }
    }

    /// <summary>
    /// Set the volume of bgm
    /// </summary>
    /// <param name="value"> volume </param>
    public void setBGMVolume(float value)
    {
        Hashtable hash = new Hashtable();

        hash.Add("volume", value);
        hash.Add("time", 1f);
        // With no oncompletetarget this callback goes to the BGM object, which has no
        // ChangeBGMClip, and it carries no index.
        hash.Add("oncomplete", "ChangeBGMClip");
        
        iTween.AudioTo(go_BGM, hash);

    }

    /// <summary>
    /// Mute or Unmute the bgm
    /// </summary>
    /// <param name="value"> True or False </param>
    public void setBGMMute(bool value)
    {
        go_BGM.audio.mute = value;
    }

    //배경음 클립 교체
    public void changeBGMClip(int index)
    {
        AssetBundle ab = null;
        Hashtable hash = new Hashtable();

                        
        if (index == 1)
        {
            // Index 1 maps to the only clip in bgmList_, at position 0.
            go_BGM.audio.clip = bgmList_[index - 1];
            go_BGM.audio.Play();
        }
        else
        {
            ab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_LunaticNight_BGM_" + index);
            go_BGM.audio.clip = (AudioClip)ab.Load("BS_LunaticNight_BGM_" + index);
            go_BGM.audio.Play();
        }
        

        // Fades back in from the zero volume left by the fade-out in playBGM.
        hash.Add("volume", 1.0f);
        hash.Add("time", BGM_SOUNDTIME);

        iTween.AudioTo(go_BGM, hash);
   }
}
