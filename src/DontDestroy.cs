using UnityEngine;

public class DontDestroy : MonoBehaviour {

    void Start()
    {
        // Keeps this object alive across scene loads; the sound managers attach this to their
        // audio objects.
        DontDestroyOnLoad(gameObject);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
