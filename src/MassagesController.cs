/*
 * Shows a server message at most once per weekday key. A coroutine clears the PlayerPrefs flags of
 * the other six days and checks today's flag; only when today's flag is missing does it set the
 * flag and download the text. The reply is split on '#', and a first token other than "0" puts the
 * second token into textMessage and activates canvasRoot. gotExitButton hides the canvas again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.UI;

public class MassagesController : MonoBehaviour {

	public GameObject canvasRoot;
	public Text textMessage;

	// Use this for initialization
	void Start () {
		
	}

	/// <summary>
	/// Must be run with StartCoroutine. It yields once while the download is in progress, and
	/// returns early without any network call when today's flag already exists.
	/// </summary>
	public IEnumerator showMessage()
    {
        bool showMess = false;
        DayOfWeek today = System.DateTime.Now.DayOfWeek;

        switch (today)
        {
            case DayOfWeek.Monday:

                // Clearing the other days first leaves today's flag as the only one, so the next
                // day's run finds its own key absent and shows a message again. If the game is
                // next opened exactly seven days later, no other day has run to clear the key, so
                // nothing is shown.
                deleteKeys(DayOfWeek.Monday);

                if (!PlayerPrefs.HasKey("MESSAGE_Monday"))
                {
                    showMess = true;

                    // The flag is written before the request is made, so a failed download still
                    // counts as today's showing.
                    PlayerPrefs.SetInt("MESSAGE_Monday", 1);
                }
                break;
            case DayOfWeek.Tuesday:

                deleteKeys(DayOfWeek.Tuesday);

                if (!PlayerPrefs.HasKey("MESSAGE_Tuesday"))
                {
                    showMess = true;

                    PlayerPrefs.SetInt("MESSAGE_Tuesday", 1);
                }
                break;
            case DayOfWeek.Wednesday:

                deleteKeys(DayOfWeek.Wednesday);

                if (!PlayerPrefs.HasKey("MESSAGE_Wednesday"))
                {
                    showMess = true;

                    PlayerPrefs.SetInt("MESSAGE_Wednesday", 1);
                }
                break;
            case DayOfWeek.Thursday:

                deleteKeys(DayOfWeek.Thursday);

                if (!PlayerPrefs.HasKey("MESSAGE_Thursday"))
                {
                    showMess = true;

                    PlayerPrefs.SetInt("MESSAGE_Thursday", 1);
                }
                break;
            case DayOfWeek.Friday:

                deleteKeys(DayOfWeek.Friday);

                if (!PlayerPrefs.HasKey("MESSAGE_Friday"))
                {
                    showMess = true;

                    PlayerPrefs.SetInt("MESSAGE_Friday", 1);
                }
                break;
            case DayOfWeek.Saturday:

                deleteKeys(DayOfWeek.Saturday);

                if (!PlayerPrefs.HasKey("MESSAGE_Saturday"))
                {
                    showMess = true;

                    PlayerPrefs.SetInt("MESSAGE_Saturday", 1);
                }
                break;
            case DayOfWeek.Sunday:

                deleteKeys(DayOfWeek.Sunday);

                if (!PlayerPrefs.HasKey("MESSAGE_Sunday"))
                {
                    showMess = true;

                    PlayerPrefs.SetInt("MESSAGE_Sunday", 1);
                }
                break;
        }

        if (!showMess)
           {
			yield break;
		}

		// request the messag
		string phpScriptsSChedePrefixURL = "https://cardgame-server.example/scripts/messages.php";
		WWW www = new WWW(phpScriptsSChedePrefixURL);
		yield return www;

		// On a transport error, only a log line is written and the canvas stays hidden.
		if (!string.IsNullOrEmpty(www.error))
        {
			Debug.Log("MassagesController > showMessage ERROR : " + www.error);
		}
		else
        {
			Debug.Log("MassagesController > showMessage : " + www.text);

			// Example: the reply " 1#Welcome back \n" trims to "1#Welcome back", giving the tokens
			// "1" and "Welcome back", so that text is shown. A reply starting with "0#" leaves the
			// canvas hidden.
			String[] tokens = www.text.Trim().Split('#');

			if (tokens[0] != "0")
			{
				this.textMessage.text = tokens[1];

				this.canvasRoot.SetActive(true);
			}
		}
	}

	public void gotExitButton()
    {
		// Only hides the canvas; today's flag stays set, so the message is not offered again that
		// day.
		this.canvasRoot.SetActive(false);
	}

    /// <summary>
    /// Deletes the six day keys other than the given one. The given day's key is the only one it
    /// never touches.
    /// </summary>
    private void deleteKeys(DayOfWeek toExclude)
    {
        switch (toExclude)
        {
            case DayOfWeek.Monday:
                PlayerPrefs.DeleteKey("MESSAGE_Sunday");
                PlayerPrefs.DeleteKey("MESSAGE_Saturday");
                PlayerPrefs.DeleteKey("MESSAGE_Friday");
                PlayerPrefs.DeleteKey("MESSAGE_Thursday");
                PlayerPrefs.DeleteKey("MESSAGE_Wednesday");
                PlayerPrefs.DeleteKey("MESSAGE_Tuesday");
                break;
            case DayOfWeek.Tuesday:
                PlayerPrefs.DeleteKey("MESSAGE_Sunday");
                PlayerPrefs.DeleteKey("MESSAGE_Saturday");
                PlayerPrefs.DeleteKey("MESSAGE_Friday");
                PlayerPrefs.DeleteKey("MESSAGE_Thursday");
                PlayerPrefs.DeleteKey("MESSAGE_Wednesday");
                PlayerPrefs.DeleteKey("MESSAGE_Monday");
                break;
            case DayOfWeek.Wednesday:
                PlayerPrefs.DeleteKey("MESSAGE_Sunday");
                PlayerPrefs.DeleteKey("MESSAGE_Saturday");
                PlayerPrefs.DeleteKey("MESSAGE_Friday");
                PlayerPrefs.DeleteKey("MESSAGE_Thursday");
                PlayerPrefs.DeleteKey("MESSAGE_Tuesday");
                PlayerPrefs.DeleteKey("MESSAGE_Monday");
                break;
            case DayOfWeek.Thursday:
                PlayerPrefs.DeleteKey("MESSAGE_Sunday");
                PlayerPrefs.DeleteKey("MESSAGE_Saturday");
                PlayerPrefs.DeleteKey("MESSAGE_Friday");
                PlayerPrefs.DeleteKey("MESSAGE_Wednesday");
                PlayerPrefs.DeleteKey("MESSAGE_Tuesday");
                PlayerPrefs.DeleteKey("MESSAGE_Monday");
                break;
            case DayOfWeek.Friday:
                PlayerPrefs.DeleteKey("MESSAGE_Sunday");
                PlayerPrefs.DeleteKey("MESSAGE_Saturday");
                PlayerPrefs.DeleteKey("MESSAGE_Thursday");
                PlayerPrefs.DeleteKey("MESSAGE_Wednesday");
                PlayerPrefs.DeleteKey("MESSAGE_Tuesday");
                PlayerPrefs.DeleteKey("MESSAGE_Monday");
                break;
            case DayOfWeek.Saturday:
                PlayerPrefs.DeleteKey("MESSAGE_Sunday");
                PlayerPrefs.DeleteKey("MESSAGE_Friday");
                PlayerPrefs.DeleteKey("MESSAGE_Thursday");
                PlayerPrefs.DeleteKey("MESSAGE_Wednesday");
                PlayerPrefs.DeleteKey("MESSAGE_Tuesday");
                PlayerPrefs.DeleteKey("MESSAGE_Monday");
                break;
            case DayOfWeek.Sunday:
                PlayerPrefs.DeleteKey("MESSAGE_Saturday");
                PlayerPrefs.DeleteKey("MESSAGE_Friday");
                PlayerPrefs.DeleteKey("MESSAGE_Thursday");
                PlayerPrefs.DeleteKey("MESSAGE_Wednesday");
                PlayerPrefs.DeleteKey("MESSAGE_Tuesday");
                PlayerPrefs.DeleteKey("MESSAGE_Monday");
                break;
        }
    }
}
