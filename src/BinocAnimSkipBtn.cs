/*
 * Ends the binocular intro and starts gameplay ambience. Start clears the static skipClicked flag
 * and, when the MusicOn preference is "True", turns on the gameplay and description music.
 * SkipAnimation hides the intro, activates the player, canvases and controllers, silences the
 * voice-overs and description music, parks the sky camera and sets skipClicked. Four seconds later
 * RadioSoundOn begins a loop that plays one random radio clip at a time.
 */
using UnityEngine;

public class BinocAnimSkipBtn : MonoBehaviour {

    public GameObject player;
    public GameObject canvas;
    public GameObject BinocularCanvas;
    public GameObject EnvSoundsGO1;
    public GameObject EnvSoundsGO2;
    public GameObject AnimBGSound;
    public GameObject typingSoundGO;
    public GameObject GOimpFunctions;
    public GameObject GOplayer;
    public GameObject GOgameController;
    public GameObject GOMaincanvas;
    public GameObject envSoundGO1;
    public GameObject envSoundGO2;
    public GameObject firstTimeCheckerGO;
    public GameObject[] voiceOvers;
    public GameObject skyCamera;

    /// <summary>
    /// Static, so every instance shares it and other scripts can read it; it stays false until
    /// SkipAnimation runs in this scene.
    /// </summary>
    public static bool skipClicked;
    public static bool ShowSensitivityDialogue = true;
    public GameObject BGgamePlayMusic;
    public GameObject[] radioSoundsGO;
    int randomRadioSound;
    public GameObject descriptionTimeMusic;
    public GameObject descriptionTypingMusic;

    public GameObject SensitivityControllerGO;

	// Use this for initialization
	void Start
        () {

            skipClicked = false;

            if (PlayerPrefs.GetString("MusicOn") == "True")
            {
                BGgamePlayMusic.SetActive(true);
                descriptionTimeMusic.SetActive(true);
                descriptionTypingMusic.SetActive(true);
            }

            if (PlayerPrefs.GetString("AdsFree") == "False" && Application.platform == RuntimePlatform.IPhonePlayer)
            {
            }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SkipAnimation()
    {
        BinocularCanvas.SetActive(false);

        if (gameObject.GetComponent<Animator>())
        {
            gameObject.GetComponent<Animator>().enabled = false;
        }
        if (gameObject.GetComponent<Animation>())
        {
            gameObject.GetComponent<Animation>().enabled = false;
        }

        canvas.SetActive(true);
        player.SetActive(true);
        
        typingSoundGO.SetActive(false);
        AnimBGSound.SetActive(false);

        GOplayer.SetActive(true);
        GOMaincanvas.SetActive(true);
        GOimpFunctions.SetActive(true);
        GOgameController.SetActive(true);
   
        
        // Both the AudioSource and its object are turned off, so a voice-over that is partway
        // through its clip stops at once.
        for (int i = 0; i < voiceOvers.Length; i++)
        {
            voiceOvers[i].GetComponent<AudioSource>().enabled = false;
            voiceOvers[i].SetActive(false);
        }

        if (envSoundGO1)
        {
            envSoundGO1.SetActive(true);
        }

        if (envSoundGO2)
        {
            envSoundGO2.SetActive(true);
        }

        if (firstTimeCheckerGO)
        {
            firstTimeCheckerGO.SetActive(true);
        }
        // The sky camera is snapped to its ActionCameraNew target's position and rotation before
        // that script is disabled, so its pose matches the target even though it no longer follows
        // it.
        skyCamera.SetActive(false);
        skyCamera.transform.position = skyCamera.GetComponent<ActionCameraNew>().target.transform.position;
        skyCamera.transform.eulerAngles = skyCamera.GetComponent<ActionCameraNew>().target.transform.eulerAngles;
        skyCamera.GetComponent<ActionCameraNew>().enabled = false;

        skipClicked = true;

        descriptionTimeMusic.SetActive(false);
        descriptionTypingMusic.SetActive(false);

        Invoke("RadioSoundOn", 4);

        if (ShowSensitivityDialogue)
        {
            
        }
    }

    /// <summary>
    /// Integer Random.Range excludes its upper bound, so the index runs from 0 to Length - 1 and
    /// the next call comes after 12 to 19 whole seconds.
    /// </summary>
    void RadioSoundOn()
    {
        randomRadioSound = Random.Range(0, radioSoundsGO.Length);
        if (radioSoundsGO[randomRadioSound])
        {
            radioSoundsGO[randomRadioSound].SetActive(true);
        }
        Invoke("OffCurrentRadioSound", radioSoundsGO[randomRadioSound].GetComponent<AudioSource>().clip.length);
        Invoke("RadioSoundOn", Random.Range(12, 20));
    }

    /// <summary>
    /// Reads randomRadioSound when it runs, so it turns off whichever sound was picked most
    /// recently.
    /// </summary>
    void OffCurrentRadioSound()
    {
        radioSoundsGO[randomRadioSound].SetActive(false);
    }

}
