/*
 * Switches between the binocular intro view and gameplay each time this object is enabled. Because
 * on starts true and is flipped at the top of OnEnable, the first enable hides the player, canvas
 * and environment sounds and plays the intro sound. The next enable brings those back, stops the
 * intro audio, disables this camera and hides the binocular canvas. SkipAnimation jumps straight
 * to the gameplay state and destroys this object.
 */
using UnityEngine;

public class BinocularCameraScript : MonoBehaviour {

    public GameObject firstTimeCheckerGO;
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

    private bool on = true;

	// Use this for initialization
	void Start () {

        AudioListener.pause = false;

        // Resets the shared first-fire flag that BeforeFireIdleAnims watches to stop its idle
        // animations.
        FPSInputController.firstFire = false;
	}
    /// <summary>
    /// Unity calls OnEnable before Start on first activation and again on every re-enable, and
    /// these calls drive the alternation through the flip below.
    /// </summary>
    void OnEnable()
    {
           
            on = !on; // flips the switch

            if (on)
            {
                canvas.SetActive(on);
                player.SetActive(on);
                EnvSoundsGO1.SetActive(on);
                if (EnvSoundsGO2)
                {
                    EnvSoundsGO2.SetActive(on);
                }
                AnimBGSound.SetActive(!on);
                typingSoundGO.SetActive(!on);
                GOplayer.SetActive(on);
                GOMaincanvas.SetActive(on);
                GOimpFunctions.SetActive(on);
                GOgameController.SetActive(on);
                if (firstTimeCheckerGO)
                {
                    firstTimeCheckerGO.SetActive(on);
                }
                // The zero-delay Invoke hides the binocular canvas through the invoke queue
                // instead of inside OnEnable itself.
                Invoke("BinocularCanvasOff", 0);
                GetComponent<Camera>().enabled = false;
            }
            else if (!on)
            {
                canvas.SetActive(on);
                player.SetActive(on);
                EnvSoundsGO1.SetActive(on);
                if (EnvSoundsGO2)
                {
                    EnvSoundsGO2.SetActive(on);
                }
                AnimBGSound.SetActive(!on);
                // The object is already active during OnEnable, so this call leaves it enabled.
                gameObject.SetActive(!on);
                if (firstTimeCheckerGO)
                {
                    firstTimeCheckerGO.SetActive(on);
                }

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
        Destroy(gameObject, 0.2f);
    }
    void BinocularCanvasOff()
    {
        BinocularCanvas.SetActive(false);
    }
}
