/*
 * When the scene starts, it either deactivates the whole GameObject or turns off only its Image
 * and MeshRenderer where present, leaving the object and its children active.
 */
using UnityEngine;
using UnityEngine.UI;

public class HideOnPlay : MonoBehaviour {

	public bool disableGameObjetc;


	void Start()
	{
		if (disableGameObjetc) {
			gameObject.SetActive (false);	
		} else {
			Image image = GetComponent<Image> ();
			if (image != null) {
				image.enabled = false;
			}
			MeshRenderer mesh = GetComponent<MeshRenderer>();
			if (mesh != null) {
				mesh.enabled = false;
			}
		}
	}

}
