/*
 * Pulses a UI Image's alpha between minAlphaValue and maxAlphaValue at Speed alpha units per
 * second.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonsAlphaFader : MonoBehaviour {
   
	private Image myImage;
	
	public float minAlphaValue;
	public float maxAlphaValue = 1;
	public float Speed = 2;
	
	private bool AlphaIncrease = true;
	
	// Use this for initialization
	void Start () {
		myImage = gameObject.GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {
		// Direction flips only after alpha crosses a limit, so it can overshoot by one frame's
		// step. With Speed 2, a swing from 0 to 1 takes about half a second.
		if (myImage.color.a > maxAlphaValue){
			AlphaIncrease = false;
		}else if (myImage.color.a < minAlphaValue){
			AlphaIncrease = true;
		}
		
		if (AlphaIncrease){
			IncreaseAlpha();
		}else{
			DecreaseAlpha();
		}
	}
	
	void DecreaseAlpha(){
		myImage.color = myImage.color - new Color(0,0,0,Time.deltaTime*Speed);
	}
	
	void IncreaseAlpha(){
		myImage.color = myImage.color + new Color(0,0,0,Time.deltaTime*Speed);
	}
}
