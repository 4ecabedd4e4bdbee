/*
 * Makes a UI Text blink, either by swapping its content between blank and the stored text or, with
 * blinkColor, by switching its color between red and white every flashTime seconds. The BlinkText
 * coroutine loops while isBlinking is true, and StartBlinking and StopBlinking only change that
 * flag and the text. Because the flag is checked once per full cycle, a stop takes effect only
 * after the current red/white or blank/text pair finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FlashingTextScript : MonoBehaviour {
	
	private Text flashingText;
	private string textToFlash = "Open Or Closed Hand";
	private string blankText = "";
	private string staticText = "I'M FLASHING NO MORE";

	public bool isBlinking = true;
	public bool flashingAtStart = true;
	public bool blinkColor;
	public float flashTime = 0.5f;
	public bool nullTextOnStop;
	public bool keepText;

	void Awake()
	{
		isBlinking = false;
		flashingText = GetComponent<Text>();
		// Takes the text set in the scene, so the blank phase and the stop path can put it back.
		textToFlash = flashingText.text;
		if (flashingAtStart) {
			isBlinking = true;
			StartCoroutine (BlinkText ());
		}
	}

	public IEnumerator BlinkText(){
		while (isBlinking) {
			if (blinkColor) {
				flashingText.color = Color.red;
				yield return new WaitForSeconds (flashTime);
				flashingText.color = Color.white;
				yield return new WaitForSeconds (flashTime);
			} else {
				flashingText.text = blankText;
				yield return new WaitForSeconds (flashTime);
				flashingText.text = textToFlash;
				yield return new WaitForSeconds (flashTime);
			}
		}
		// With blinkColor, the text is cleared only when nullTextOnStop is set and keepText is
		// not; every other combination restores textToFlash.
		if (blinkColor) {
			if (keepText) {
				flashingText.text = textToFlash;
			} else if (nullTextOnStop) {
				flashingText.text = "";
			} else {
				flashingText.text = textToFlash;
			}
			flashingText.color = Color.white;
		} else {
			
			flashingText.text = textToFlash;
		}
	}


	/// <summary>
	/// StopBlinking is an iterator, so nothing in it runs unless it is started with StartCoroutine
	/// or iterated.
	/// </summary>
	public IEnumerator StopBlinking(string textToSet = null, bool keepText = false){
		isBlinking = false;
		if (!keepText) {
			if (textToSet == null) {
				flashingText.text = textToFlash;
			} else {
				flashingText.text = textToSet;
			}
		}
		flashingText.color = Color.white;
		isBlinking = false;
		// forceStop clears the flag again after 2 seconds, so a StartBlinking called within that
		// window also stops once its current cycle finishes.
		Invoke ("forceStop", 2);
		yield break;
	}

	private void forceStop(){
		isBlinking = false;
	}

	public void StartBlinking(string textToSet = null){
		isBlinking = true;

		if (textToSet != null) {
			textToFlash = textToSet;
		}
		StartCoroutine (BlinkText ());

	}




}
