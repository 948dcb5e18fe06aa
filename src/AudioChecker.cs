using UnityEngine;

public class AudioChecker : MonoBehaviour {

    public bool isMusic;
    public bool isSound;

	// Use this for initialization
	void Start () {

	}

    /// <summary>
    /// This only ever enables the AudioSource; with a setting other than "True" it keeps its
    /// inspector state.
    /// </summary>
    void Awake () {
        if (PlayerPrefs.GetString("SoundOn") == "True" && isSound)
        {
            GetComponent<AudioSource>().enabled = true;
        }
       
        if (PlayerPrefs.GetString("MusicOn") == "True" && isMusic)
        {
            GetComponent<AudioSource>().enabled = true;
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
