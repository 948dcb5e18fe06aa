/*
 * Keeps the attached AudioSource in step with the saved gamesoundstatus setting, where 1 means on
 * and a missing key reads as 0. Pause, mission failure and mission completion mute it; once none
 * holds, the setting is applied once more, while a menu instance reapplies it every frame.
 */
using UnityEngine;

public class CheckMySound : MonoBehaviour {
    public AudioSource asrc;
    bool isCheckSnd = false;
    public bool isMenu;
    // Use this for initialization
    void OnEnable () {
        asrc = GetComponent<AudioSource>();
        if (PlayerPrefs.GetInt("gamesoundstatus") == 1)
        {
            asrc.enabled = true;
        }
        else
        {
           asrc.enabled = false;
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
		if(GameControlsScript.instance.isPause)
        {
            if(asrc.enabled)
            {
                asrc.enabled = false;
                // Clearing the flag makes the setting apply again on the first frame after the
                // pause or mission state ends.
                isCheckSnd = false;
            }           
        }
        else if(GameControlsScript.isMissionFailedMsg)
        {
            if (asrc.enabled)
            {
                asrc.enabled = false;
                isCheckSnd = false;
            }
        }
        else if(GameControlsScript.instance.isMissionComplete)
        {
            if (asrc.enabled)
            {
                asrc.enabled = false;
                isCheckSnd = false;
            }
        }
        else if(!isCheckSnd)
        {
            if(PlayerPrefs.GetInt("gamesoundstatus") == 1)
            {
                if(!asrc.enabled)
                {
                    asrc.enabled = true;
                }
            }
            else
            {
                if (asrc.enabled)
                {
                    asrc.enabled = false;
                }
            }
            isCheckSnd = true;
        }

        // Runs after the branches above, so on menus it overrides any muting they did this frame.
        if (isMenu)
        {
            if (PlayerPrefs.GetInt("gamesoundstatus") == 1)
            {
                asrc.enabled = true;
            }
            else
            {
                asrc.enabled = false;
            }
        }
    }
}
