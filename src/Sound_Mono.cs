using UnityEngine;

public class Sound_Mono : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    //BG 음악 교체
    public void ChangeBGMClip(int index)
    {
        // Unity's SendMessage callback target for the iTween fade-out started in playBGM.
        SoundManager.SharedSoundManager.ChangeBGMClip(index);
    }
}
