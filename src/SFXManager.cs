using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Manager of SFX
/// </summary>
public class SFXManager {

    private const string SFX_FILE_PATH = "Sound/SFX/BS_LunaticNight_SFX_";

    /// <summary>
    /// The go_SFX object list
    /// </summary>
    private List<GameObject> go_SFX;
    /// <summary>
    /// The sfx list
    /// </summary>
    private List<AudioClip> sfxList_;

    /// <summary>
    /// constructor
    /// </summary>
    public SFXManager()
    {
        go_SFX = new List<GameObject>();

        //sfx 플레이어 리소스 생성
        if (go_SFX.Count == 0)
        {
            GameObject go_tmp = null; 
            
            // Ten pooled players, so at most ten effects sound at once.
            for (int i = 0; i < 10; i++)
            {
                go_tmp = new GameObject("SFX_" + i);
                go_tmp.AddComponent<AudioSource>();
                go_tmp.AddComponent<DontDestroy>();

                go_SFX.Add(go_tmp);
            }
        }

        // add sound clip list
        sfxList_ = new List<AudioClip>();

        //내부리소스로 처리
        for (int i = 0; i < 50; i++)
        {
            // Only true from 100 upward, so with 50 clips this branch is never taken.
            if (((i + 1) / 100) > 0)
            {
                sfxList_.Add(Resources.Load(SFX_FILE_PATH + (i + 1)) as AudioClip);
            }
            else if ((i + 1) / 10 > 0)
            {
                sfxList_.Add(Resources.Load("Sound/SFX/BS_LunaticNight_SFX_0" + (i + 1)) as AudioClip);
            }
            else
            {
                sfxList_.Add(Resources.Load("Sound/SFX/BS_LunaticNight_SFX_00" + (i + 1)) as AudioClip);
            }
        }
    }

    /// <summary>
    /// destructor
    /// </summary>
    ~SFXManager()
    {
        sfxList_ = null;
    }

    /// <summary>
    /// Play sound effect
    /// </summary>
    /// <param name="value"> play count </param>
    /// <param name="index"> sfx number </param>
    public void playSFX(int value, int index)
    {       
    }

    public void playSFX(int value, int index, float gap, float volume)
    {
        int cnt = 0; //플레이 될 수 있는 사운드의 수
        
        List<GameObject> go_tmp = new List<GameObject>();
        
        // Index is 1-based: index equal to the count is the last clip, but zero or below throws
        // when the clip is read.
        if (index >  sfxList_.Count)
        {
            return;
        }

        //플레이 가능한 오브젝트를 뽑아냄
        for (int i = 0; i < go_SFX.Count; i++)
        {
            //여유가 있다면 리스트에 넣어둠
            if (!go_SFX[i].audio.isPlaying)
            {
                go_tmp.Add(go_SFX[i]);

                cnt++;

                // Setting i past the end stops the search once value idle players are found; if
                // fewer are idle, only those play.
                if (cnt == value)
                {
                    i = go_SFX.Count;
                }
            }
        }        

        //넣은 숫자만큼 플레이 시킴
        for (int i = 0; i < go_tmp.Count; i++)
        {     
            go_tmp[i].audio.clip = sfxList_[index - 1];
            go_tmp[i].audio.volume = volume;
            // Each extra copy starts gap seconds after the one before it: with gap 0.1 and three
            // players, they start at 0, 0.1 and 0.2 seconds.
            go_tmp[i].audio.PlayDelayed(gap * i);
        }

        //Sound option 체크해서 mute 처리
        if (GameManager.SharedGameManager.GetSFXData() == 1)
        {
            setSFXMute(false);
        }
        else
        {
            setSFXMute(true);
        }
    }

    /// <summary>
    /// Stop the sound effect
    /// </summary>
    /// <param name="value"> stop count </param>
    /// <param name="index"> sfx number </param>
    public void stopSFX(int value, int index)
    {
        int cnt = 0; //정지될 수 있는 사운드의 수

        for (int i = 0; i < go_SFX.Count; i++)
        {
            // Stops at most value players that are playing this clip; players with other clips
            // keep going.
            if (cnt == value)
            {
                break;
            }
            else
            {
                //인덱스가 동일하고 재생중이라면 정지
                if (go_SFX[i].audio.isPlaying && go_SFX[i].audio.clip == sfxList_[index - 1])
                {
                    go_SFX[i].audio.Stop();
                    cnt++;
                }
            }            
        }  
    }

    /// <summary>
    /// Mute or Unmute the sfx
    /// </summary>
    /// <param name="value"> true or false </param>
    public void setSFXMute(bool value)
    {
        for (int i = 0; i < go_SFX.Count; i++)
        {
            go_SFX[i].audio.mute = value;
        }
    }
}
