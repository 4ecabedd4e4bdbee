/*
 * After a two-second pause at start, asynchronously loads the scene named in the static
 * sceneToLoad, unless it's empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class BBLoading : MonoBehaviour {
	
	public static string sceneToLoad = "";

	IEnumerator Start () {
		
		if (!string.IsNullOrEmpty (sceneToLoad)) {
			yield return new WaitForSeconds (2f);
			SceneManager.LoadSceneAsync (sceneToLoad);
		}

	}
}
