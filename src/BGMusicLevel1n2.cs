using UnityEngine;

public class BGMusicLevel1n2 : MonoBehaviour {

    private static BGMusicLevel1n2 playing;

	// Use this for initialization
    void Awake()
    {
        // Kept across scene loads so the same player carries on between scenes.
        DontDestroyOnLoad(gameObject);
        AudioListener.pause = false;
        // A reloaded menu brings its own copy: the one still playing carries on instead.
        if (playing && playing.gameObject.activeInHierarchy)
        {
            Destroy(gameObject);
            return;
        }
        playing = this;

        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            GetComponent<AudioSource>().enabled = true ;
            
        }
    }

    void Start()
    {

    }
    

	// Update is called once per frame
	void Update () 
    {
	    // Outside "MainMenu 1" and "Store", or with music off, the object deactivates itself;
	    // Update then stops running, so it stays off until something else reactivates it.
	    if ((Application.loadedLevelName == "MainMenu 1" || Application.loadedLevelName == "Store") && PlayerPrefs.GetString("MusicOn") == "True")
        {
            GetComponent<AudioSource>().enabled = true;
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }      
	}
}
