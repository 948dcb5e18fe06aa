/*
 * Fades a blood mark in after a few seconds. During its first 30 seconds it also grows by 0.01 per
 * second on each axis, about 0.3 in total.
 */
using UnityEngine;

public class BloodSpread : MonoBehaviour {

    private float myTimer;
    private Renderer myRenderer;
	// Use this for initialization
	void Start () {
        myRenderer = GetComponent<Renderer>();

	}
	
	// Update is called once per frame
	void Update () {
        myTimer = myTimer + Time.deltaTime;
        // The threshold is drawn again every frame as a whole number from 3 to 6. Once it is
        // passed, alpha rises by 0.5 per frame until it reaches at least 1.
        if (myTimer > Random.Range(3,7))
        {
            if (myRenderer.material.color.a < 1)
            {
                myRenderer.material.color = myRenderer.material.color + new Color(0,0,0,0.5f);
            }
        }
        if (myTimer < 30)
        {
            transform.localScale = transform.localScale + new Vector3(0.01f * Time.deltaTime, 0.01f * Time.deltaTime, 0.01f * Time.deltaTime);
        }
	}
}
