/*
 * Stores a UI Toggle's on/off state in PlayerPrefs under the GameObject's name, writing it on
 * disable and on each change and reading it back on enable. The state is also shown through the
 * BlinkImage on the child named "Background". Toggles whose objects share a name share one key.
 */
using UnityEngine;
using UnityEngine.UI;
using Random=UnityEngine.Random;

public class SaveToggle : MonoBehaviour {

	Toggle[] toggleAll;


	void OnDisable(){
		if(GetComponent<Toggle>().isOn==true)
		{
			PlayerPrefs.SetInt(gameObject.name,1);
		}
		else
		{
			PlayerPrefs.SetInt(gameObject.name,0);
		}
	}
	void OnEnable(){
		if (toggleAll == null) {
			// The Toggle must have a group assigned; the cached list covers every Toggle under the
			// group's object and is filled once.
			toggleAll = GetComponent<Toggle>().group.gameObject.GetComponentsInChildren<Toggle>();
		}
		// GetInt returns 0 for a missing key, so a toggle that was never saved comes up off.
		if(PlayerPrefs.GetInt(gameObject.name)== 1)
		{
			GetComponent<Toggle>().isOn = true;
			transform.Find ("Background").GetComponent<BlinkImage> ().setBlink (true, false);
			Debug.Log ("OnEnable : "+gameObject.name+" : "+GetComponent<Toggle> ().isOn+" : "+PlayerPrefs.GetInt(gameObject.name));

		}
		else
		{
			GetComponent<Toggle>().isOn = false;
			transform.Find ("Background").GetComponent<BlinkImage> ().setBlink (false, false);

		}
	}

	/// <summary>
	/// Only t's state is read; the key and the BlinkImage come from this object, not from t.
	/// </summary>
	public void onToggleChange(Toggle t){
		if(t.isOn==true)
		{
			PlayerPrefs.SetInt(gameObject.name,1);
			transform.Find ("Background").GetComponent<BlinkImage>().setBlink (true, false);

		}
		else
		{
			PlayerPrefs.SetInt(gameObject.name,0);
			transform.Find ("Background").GetComponent<BlinkImage>().setBlink (false, false);
		}
	}

	/// <summary>
	/// Relies on OnEnable having filled toggleAll, and turns off every toggle found under the group
	/// together with its blink.
	/// </summary>
	void disableAll(){
		foreach (Toggle item in toggleAll) {
			item.isOn = false;
			item.transform.Find ("Background").GetComponent<BlinkImage>().setBlink (false, false);
		}
	}

}
