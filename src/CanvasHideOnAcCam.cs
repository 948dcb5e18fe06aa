/*
 * Hides the objects named Canvas and GameController when enabled, and on destroy shows them again
 * and sets the time scale back to 1.
 */
using UnityEngine;

public class CanvasHideOnAcCam : MonoBehaviour {
    public GameObject GamePlayCanvas;
    public GameObject findGPCanvas;
    GameObject findGC;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnEnable()
    {
        // GameObject.Find sees only active objects; if none is found, any reference already
        // assigned in the Inspector is hidden instead.
        if (GameObject.Find("Canvas"))
        {
            findGPCanvas = GameObject.Find("Canvas");
        }
        if (findGPCanvas)
        {
            findGPCanvas.SetActive(false);
        }

        if (GameObject.Find("GameController"))
        {
            findGC = GameObject.Find("GameController");
        }
        if (findGC)
        {
            findGC.SetActive(false);
        }
    }

    void OnDestroy()
    {
       if (findGPCanvas)
        {
            findGPCanvas.SetActive(true);
        }
        if (findGC)
        {
            findGC.SetActive(true);
        }
        Time.timeScale = 1.0f;
    }
}
