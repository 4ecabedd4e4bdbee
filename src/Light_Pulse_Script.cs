using UnityEngine;

public class Light_Pulse_Script : MonoBehaviour {

	
	// Update is called once per frame
	void Update () {
		// Sin ranges from -1 to 1, so the light is dark for half of each period of about 6.28
		// seconds.
		GetComponent<Light>().intensity=Mathf.Sin(Time.time);
	}
}
