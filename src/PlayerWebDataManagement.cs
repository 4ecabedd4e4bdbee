/*
 * Syncs a player's progress with one remote script over HTTP POST, identifying the player by the
 * name and mail stored in PlayerPrefs. On Start, and only when the final login type contains
 * "FACEBOOK", a coroutine asks the server whether the player exists. A reply of "0" registers a
 * new player; any other successful reply leads to fetching the whole record, which
 * UpdatePlayerData applies locally. That record is an "@"-separated string whose fields unlock
 * characters in PlayerPrefs, award medals and stars through OneMilionJackPot, and write unlock
 * files through BBCommonStaticFunctions. Two static methods push single field or star updates
 * synchronously, blocking their caller until the server answers.
 */
using System.Collections;
using UnityEngine;
using System;
using System.Net;
using System.Text;

using GallaDex.CardsUtility;

public class PlayerWebDataManagement : MonoBehaviour {

    /// <summary>
    /// Every request in this class goes to this single endpoint, and the posted "action" value
    /// selects which server operation runs.
    /// </summary>
    private const string phpScriptsPrefixURL = "https://gameserver.example/scripts/playersGameData.php";

    // Use this for initialization
    void Start () {

		Debug.Log("*****************@#@******************" + " PlayerWebDataManagement > Start " + " FINAL_LOGIN_TYPE : " + PlayerPrefs.GetString("FINAL_LOGIN_TYPE"));
		// Contains rather than equality, so any stored login type that includes FACEBOOK starts
		// the sync; for other login types this component never contacts the server.
		if(PlayerPrefs.GetString("FINAL_LOGIN_TYPE").Contains("FACEBOOK") == true)
		{
			StartCoroutine(SetCheckPlayerDatavalue());	
		}
	}

	/// <summary>
	/// Posts action SetField with the field name and new value for the player identified by
	/// PLAYER_NAME and PLAYER_MAIL. The reply is only logged, so the caller gets no indication of
	/// whether the server accepted the change.
	/// </summary>
	public static void SetFielsValue(string field, string value)
	{

		string post_url = phpScriptsPrefixURL;
		
		WebClient client = new WebClient();
		
		client.QueryString.Add("name", PlayerPrefs.GetString("PLAYER_NAME"));
		client.QueryString.Add("mail", PlayerPrefs.GetString("PLAYER_MAIL"));
		client.QueryString.Add("action", "SetField");
		client.QueryString.Add("updateField", field);
		client.QueryString.Add("updateValue", value);
		

		// UploadValues blocks until the server replies, so a call from the main thread stalls the
		// game for the whole round trip. A network failure throws out of this method, because
		// nothing here catches it.
		Byte[] responseBytes = client.UploadValues(post_url, "POST", client.QueryString); //intentionaly use synchronus type.
		string responseString = Encoding.UTF8.GetString(responseBytes);

		Debug.Log(field + ")" + " field *****************@#@******************" + " PlayerWebDataManagement > SetFielsValue " + "responseString : " + responseString);
	}


	//************************** STARS UPDATE SECTION


	public static void UpdateStars(string starField)
	{

		string post_url = phpScriptsPrefixURL;
		
		Debug.Log("**************************************************************" + "(" + starField + ")" + " field *****************@#@******************" + " PlayerWebDataManagement > UpdateStars");

		// Sends action CleanUpMedals with the given star field name, using the same name and mail
		// identification and the same blocking request pattern as SetFielsValue.
		WebClient client = new WebClient();
		
		client.QueryString.Add("name", PlayerPrefs.GetString("PLAYER_NAME"));
		client.QueryString.Add("mail", PlayerPrefs.GetString("PLAYER_MAIL"));
		client.QueryString.Add("action", "CleanUpMedals");
		client.QueryString.Add("starToAddField", starField);

		// Same synchronous call as in SetFielsValue: the caller waits, and an error propagates to
		// it uncaught.
		Byte[] responseBytes = client.UploadValues(post_url, "POST", client.QueryString); //intentionaly use synchronus type.
		string responseString = Encoding.UTF8.GetString(responseBytes);

		Debug.Log("**************************************************************" + "(" + starField + ")" + " field *****************@#@******************" + " PlayerWebDataManagement > UpdateStars " + "responseString : " + responseString);
	}





	/// <summary>
	/// Runs up to two requests in sequence, and each yield return suspends the coroutine until that
	/// download finishes. The second request depends on the first reply: PlayerExists decides
	/// between InsertNewPlayer and getAlldata.
	/// </summary>
	public IEnumerator SetCheckPlayerDatavalue()
	{
		string sURL = phpScriptsPrefixURL;

		WWWForm form = new WWWForm();

		form.AddField("name", PlayerPrefs.GetString("PLAYER_NAME"));
		form.AddField("mail", PlayerPrefs.GetString("PLAYER_MAIL"));
		form.AddField("action", "PlayerExists");

		WWW www = new WWW(sURL, form);
		
		yield return www;

		// On any transport error the chain stops here, with no retry, and local data stays as it
		// was.
		if(!string.IsNullOrEmpty(www.error))
		{
			Debug.Log("PlayerWebDataManagement > SetCheckPlayerDatavalue ERROR : " + www.error);
		}
		else
		{
			Debug.Log("PlayerWebDataManagement > SetCheckPlayerDatavalue : " + www.text);
			// Trim lets a reply such as "0\n" still count as "not found". Any other successful
			// reply, including empty text, takes the existing-player branch.
			if(www.text.Trim() == "0")
			{
				// A fresh form is built because the insert request carries fields the existence
				// check did not send.
				form = new WWWForm();
				
				form.AddField("name", PlayerPrefs.GetString("PLAYER_NAME"));
				form.AddField("mail", PlayerPrefs.GetString("PLAYER_MAIL"));
                // The login type and unique id are sent only when a new player is created.
                form.AddField("type", PlayerPrefs.GetString("LOGIN_TYPE"));
                form.AddField("uniqueId", PlayerPrefs.GetString("PLAYER_TYPE_ID"));
                //It is new player
                //INSERT QUARY
                form.AddField("action", "InsertNewPlayer");

                www = new WWW(sURL, form);

				yield return www;

				if (!string.IsNullOrEmpty (www.error)) {
					Debug.Log ("PlayerWebDataManagement > SetCheckPlayerDatavalue ERROR : " + www.error);
				} else {
					// After a successful insert, the literal "EMPTY" is passed on so that
					// UpdatePlayerData returns at once; a new player keeps whatever is already
					// stored locally.
					Debug.Log("PlayerWebDataManagement > SetCheckPlayerDatavalue ** 2 ** : "+www.text);

					//Every thignf new 0
					UpdatePlayerData("EMPTY");
				}
			}
			else
			{
				//Already player exists so get all data
				form = new WWWForm();
				
				form.AddField("name", PlayerPrefs.GetString("PLAYER_NAME"));
				form.AddField("mail", PlayerPrefs.GetString("PLAYER_MAIL"));
				form.AddField("action", "getAlldata");
				
				www = new WWW(sURL, form);
				
				yield return www;
				
				if (!string.IsNullOrEmpty (www.error)) {
					Debug.Log ("PlayerWebDataManagement > SetCheckPlayerDatavalue ERROR : " + www.error);
				} else {
					Debug.Log("PlayerWebDataManagement > SetCheckPlayerDatavalue ** 3 ** : "+www.text);

					// The raw server text is passed straight through. A malformed record throws
					// inside UpdatePlayerData, which ends this coroutine after any earlier fields
					// have already been applied.
					UpdatePlayerData(www.text);
				}
			}
		}
	}

	/// <summary>
	/// Applies a fetched record field by field, in index order. It only ever grants things: a
	/// positive value sets a pref, awards an item or creates a file, while zero or a negative value
	/// just logs. So nothing the server sends here can remove a local unlock.
	/// </summary>
	private void UpdatePlayerData(string data)
	{
		// Contains means a reply with EMPTY anywhere in it skips parsing entirely, not just a
		// reply that is exactly EMPTY.
		if(data.Contains("EMPTY") == true)
		{
			return;
		}

		string[] separator = {"@"};

        // The record needs at least 31 fields. For example, "5@1@0@2@…" gives index 0 "5", index 1
        // "1" and index 2 "0". Fewer fields throw IndexOutOfRangeException, and a non-integer
        // field makes int.Parse throw FormatException.
        string[] unLockedCharData = data.Trim().Split (separator, StringSplitOptions.None);
        // Index 0 is parsed but its value is discarded by the next assignment. Its only effect is
        // that a non-numeric first field still throws.
        int temp = int.Parse(unLockedCharData[0]);

		temp = int.Parse(unLockedCharData[1]);
		// The server number itself is stored, so a value of 3 stores 3, and a zero leaves any
		// existing CAN_PLAY_COWBOY value untouched. Indices 2 and 3 follow the same rule for the
		// next two character keys.
		if(temp > 0)
        {
            PlayerPrefs.SetInt("CAN_PLAY_COWBOY", temp);
		}

		temp = int.Parse(unLockedCharData[2]);
		if(temp > 0)
        {
            PlayerPrefs.SetInt("CAN_PLAY_OUTLOW", temp);
		}

        temp = int.Parse(unLockedCharData[3]);
		if(temp > 0)
        {
            PlayerPrefs.SetInt("CAN_PLAY_LEGEND", temp);
		}

		// Indices 4 through 10 map in order to the medal keys 123_gold, 124_gold, 222_gold,
		// 223_gold, 321_gold, 322_gold and 421_gold. Each positive value awards that medal once,
		// whatever its size.
		temp = int.Parse(unLockedCharData[4]);
		if(temp > 0)
        {
            Debug.Log("UpdatePlayerData 123_gold : " + temp);
            OneMilionJackPot.setGotMedalStatic("123_gold");
        }
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** 123_gold : " + temp);
        }

		temp = int.Parse(unLockedCharData[5]);
		if(temp > 0)
        {
            Debug.Log("UpdatePlayerData 124_gold : " + temp);
            OneMilionJackPot.setGotMedalStatic("124_gold");
        }
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** 124_gold : " + temp);
        }

		temp = int.Parse(unLockedCharData[6]);
		if(temp > 0)
        {
            Debug.Log("UpdatePlayerData 222_gold : " + temp);
            OneMilionJackPot.setGotMedalStatic("222_gold");
        }
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** 222_gold : " + temp);
        }

		temp = int.Parse(unLockedCharData[7]);
		if(temp > 0)
        {
            Debug.Log("UpdatePlayerData 223_gold : " + temp);
            OneMilionJackPot.setGotMedalStatic("223_gold");
        }
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** 223_gold : " + temp);
        }

		temp = int.Parse(unLockedCharData[8]);
		if(temp > 0)
        {
            Debug.Log("UpdatePlayerData 321_gold : " + temp);
            OneMilionJackPot.setGotMedalStatic("321_gold");
        }
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** 321_gold : " + temp);
        }

		temp = int.Parse(unLockedCharData[9]);
		if(temp > 0)
        {
            Debug.Log("UpdatePlayerData 322_gold : " + temp);
            OneMilionJackPot.setGotMedalStatic("322_gold");
        }
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** 322_gold : " + temp);
        }


		temp = int.Parse(unLockedCharData[10]);
		if(temp > 0)
        {
            Debug.Log("UpdatePlayerData 421_gold : " + temp);
			OneMilionJackPot.setGotMedalStatic("421_gold");
        }
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** 421_gold : " + temp);
        }

        // Indices 11 through 24 map to star_1 through star_14, so the star number is the index
        // minus 10; for example, index 15 gives star_5.
        temp = int.Parse(unLockedCharData[11]);
		if(temp > 0)
		{
            Debug.Log("UpdatePlayerData star_1 : " + temp);
            OneMilionJackPot.updateStarsStatic("star_1");
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** star_1 : " + temp);
        }

		temp = int.Parse(unLockedCharData[12]);
		if(temp > 0)
		{
			Debug.Log("UpdatePlayerData star_2 : " + temp);
			OneMilionJackPot.updateStarsStatic("star_2");
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** star_2 : " + temp);
        }

		temp = int.Parse(unLockedCharData[13]);
		if(temp > 0)
		{
			Debug.Log("UpdatePlayerData star_3 : " + temp);
			OneMilionJackPot.updateStarsStatic("star_3");
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** star_3 : " + temp);
        }

		temp = int.Parse(unLockedCharData[14]);
		if(temp > 0)
		{
			Debug.Log("UpdatePlayerData star_4 : " + temp);
			OneMilionJackPot.updateStarsStatic("star_4");
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** star_4 : " + temp);
        }

		temp = int.Parse(unLockedCharData[15]);
		if(temp > 0)
		{
			Debug.Log("UpdatePlayerData star_5 : " + temp);
			OneMilionJackPot.updateStarsStatic("star_5");
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** star_5 : " + temp);
        }

		temp= int.Parse(unLockedCharData[16]);
        if (temp > 0)
		{
			Debug.Log("UpdatePlayerData star_6 : " + temp);
			OneMilionJackPot.updateStarsStatic("star_6");
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** star_6 : " + temp);
        }

		temp = int.Parse(unLockedCharData[17]);
		if(temp > 0)
		{
			Debug.Log("UpdatePlayerData star_7 : " + temp);
			OneMilionJackPot.updateStarsStatic("star_7");
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** star_7 : " + temp);
        }

		temp = int.Parse(unLockedCharData[18]);
		if(temp > 0)
		{
			Debug.Log("UpdatePlayerData star_8 : " + temp);
			OneMilionJackPot.updateStarsStatic("star_8");
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** star_8 : " + temp);
        }

		temp = int.Parse(unLockedCharData[19]);
		if(temp > 0)
		{
			Debug.Log("UpdatePlayerData star_9 : " + temp);
			OneMilionJackPot.updateStarsStatic("star_9");
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** star_9 : " + temp);
        }

		temp = int.Parse(unLockedCharData[20]);
		if(temp > 0)
		{
			Debug.Log("UpdatePlayerData star_10 : " + temp);
			OneMilionJackPot.updateStarsStatic("star_10");
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** star_10 : " + temp);
        }

		temp = int.Parse(unLockedCharData[21]);
		if(temp > 0)
		{
            Debug.Log("UpdatePlayerData star_11 : " + temp);
			OneMilionJackPot.updateStarsStatic("star_11");
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** star_11 : " + temp);
        }

		temp = int.Parse(unLockedCharData[22]);
		if(temp > 0)
		{
			Debug.Log("UpdatePlayerData star_12 : " + temp);
			OneMilionJackPot.updateStarsStatic("star_12");
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** star_12 : " + temp);
        }

		temp = int.Parse(unLockedCharData[23]);
		if(temp > 0)
		{
			Debug.Log("UpdatePlayerData star_13 : " + temp);
			OneMilionJackPot.updateStarsStatic("star_13");
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** star_13 : " + temp);
        }

		temp = int.Parse(unLockedCharData[24]);
		if(temp > 0)
		{
			Debug.Log("UpdatePlayerData star_14 : " + temp);
			OneMilionJackPot.updateStarsStatic("star_14");
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** star_14 : " + temp);
        }

        // Indices 25 through 30 create unlock files in the order 321, 123, 223, 322, 124, 421,
        // which is not sorted. A file is written only when it does not already exist, so existing
        // content is never overwritten. The content is the key without its "unlock" prefix, so
        // "unlock_321" gets "_321".
        temp = int.Parse(unLockedCharData[25]);
		if(temp > 0)
		{
			Debug.Log("UpdatePlayerData unlock_321 : " + temp);
			if(BBCommonStaticFunctions.fileExists("unlock_321") == false)
			{
				BBCommonStaticFunctions.saveFile("unlock_321", "_321");
			}
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** unlock_321 : " + temp);
        }

		temp = int.Parse(unLockedCharData[26]);
		if(temp > 0)
		{
			Debug.Log("UpdatePlayerData unlock_123 : " + temp);
			if(BBCommonStaticFunctions.fileExists("unlock_123") == false)
			{
				BBCommonStaticFunctions.saveFile("unlock_123", "_123");
			}
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** unlock_123 : " + temp);
        }

		temp = int.Parse(unLockedCharData[27]);
		if(temp > 0)
		{
			Debug.Log("UpdatePlayerData unlock_223 : " + temp);
			if(BBCommonStaticFunctions.fileExists("unlock_223") == false)
			{
				BBCommonStaticFunctions.saveFile("unlock_223", "_223");
			}
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** unlock_223 : " + temp);
        }

		temp = int.Parse(unLockedCharData[28]);
		if(temp > 0)
		{
			Debug.Log("UpdatePlayerData unlock_322 : " + temp);
			if(BBCommonStaticFunctions.fileExists("unlock_322") == false)
			{
				BBCommonStaticFunctions.saveFile("unlock_322", "_322");
			}
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** unlock_322 : " + temp);
        }

		temp = int.Parse(unLockedCharData[29]);
		if(temp > 0)
		{
			Debug.Log("UpdatePlayerData unlock_124 : " + temp);
			if(BBCommonStaticFunctions.fileExists("unlock_124") == false)
			{
				BBCommonStaticFunctions.saveFile("unlock_124", "_124");
			}
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** unlock_124 : " + temp);
        }

		// Index 30 is the last field read, and any extra fields after it are ignored.
		temp = int.Parse(unLockedCharData[30]);
		if(temp > 0)
		{
			Debug.Log("UpdatePlayerData unlock_421 : " + temp);
			if(BBCommonStaticFunctions.fileExists("unlock_421") == false)
			{
				BBCommonStaticFunctions.saveFile("unlock_421", "_421");
			}
		}
        else
        {
            Debug.Log("UpdatePlayerData *** 0 *** unlock_421 : " + temp);
        }
    }
}
