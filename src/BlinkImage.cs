/*
 * Blinks a UI Image on a repeating timer, either toggling its visibility or, with
 * useImageTwoOnHide, swapping between two sprites while staying shown. Start begins the timer when
 * blinkAtStart is set, and setBlink restarts or stops it. The Image is fetched from this object
 * whenever it's unassigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlinkImage : MonoBehaviour {

	public Image theImage;

	public float blinkSeconds = 1f;
	public bool blinkAtStart = true;

	public Sprite theImageTwo;
	public Sprite theImageOne;
	public bool useImageTwoOnHide;
	bool stateIsHide = false;

    void Awake() {

		if (theImage == null) {
			theImage = GetComponent<Image> ();
		}
	}

	void OnEnable () {
	}

	void Start () {
        if (theImage == null) {
			theImage = GetComponent<Image> ();
		}

		if (blinkAtStart) {
			InvokeRepeating ("updateBlink", blinkSeconds, blinkSeconds);
		}
	}

	public void setBlink (bool wantBlink, bool forceEnableFalse = false) {
		if (theImage == null) {
			theImage = GetComponent<Image> ();
		}

		if (wantBlink) {

			// Cancelling first keeps a second repeating call from stacking, which would toggle
			// twice per period.
			if (IsInvoking ("updateBlink")) { CancelInvoke ("updateBlink"); }


			InvokeRepeating ("updateBlink", blinkSeconds, blinkSeconds);
		} else {
			CancelInvoke ("updateBlink");

			if (forceEnableFalse) {
				theImage.enabled = false;
			} else {
                theImage.enabled = true;
			}
		}
	}

	void updateBlink () {

		if (theImage == null) {
			theImage = GetComponent<Image> ();
		}

		// stateIsHide flips on every tick, so a full cycle spans two periods: with blinkSeconds 1,
		// one second each way.
		if (stateIsHide) {

			if (useImageTwoOnHide) {
				theImage.sprite = theImageTwo;
                theImage.enabled = true;
				stateIsHide = false;
			} else {
                theImage.enabled = true;
				stateIsHide = false;
			}

		} else {

			if (useImageTwoOnHide) {
                theImage.sprite = theImageOne;
				theImage.enabled = true;
                stateIsHide = true;
			} else {
                theImage.enabled = false;
                stateIsHide = true;
			}

		}
	}
}
