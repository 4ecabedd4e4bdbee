/*
 * Keeps a player's running competition totals on a remote server, with one static method for
 * losses and one for winnings. The two follow the same request sequence and differ only in the
 * action names they send. Each call first checks the competition phase, then reads the stored
 * total. A missing row is inserted and seeded with the new value; otherwise the value is added to
 * the stored total on the device and the sum is written back. Every request uses
 * WebClient.UploadValues, which is synchronous, so the caller's thread waits for each round trip.
 */
using UnityEngine;
using GallaDex.CardsUtility;
using System;
using System.Net;
using System.Text;
using System.Globalization;

/// <summary>
/// Both public methods are static and keep no state between calls. All persistent values come from
/// PlayerPrefs or from the server.
/// </summary>
public class PlayersCompetition : MonoBehaviour 
{
	/// <summary>
	/// Every request after the phase check goes to this endpoint, and the action field of each POST
	/// selects what the script does.
	/// </summary>
	private const string phpScriptsPrefixURL = "https://cardgame-server.example/scripts/playersCompetition.php";

	// phase 0 --> gathering Players Data
	// phase 1 --> sending gathered or new Players Data
	// phase 2 --> at the end of week declare winners and send rewards

	public static void UpdateLossess(float val, bool isSkillzHand)
	{
        // Players without a stored mail are skipped entirely, since name and mail identify the
        // player in every later request.
        if (String.IsNullOrEmpty(PlayerPrefs.GetString("PLAYER_MAIL"))) return;

		string uri = "https://cardgame-server.example/scripts/getCompetitionData.php";
		WebClient client = new WebClient();

		// This first POST carries an empty field set, because client.QueryString is never filled.
		byte[] responsebyte = client.UploadValues(uri, "POST", client.QueryString);
		string responseStringGetCompetitionPhase = Encoding.UTF8.GetString(responsebyte);
		Debug.Log(" *****************°°°°°°°°°°° # 1 A°°°°°°°°°°°°°° ****************** PlayersCompetition > UpdateLossess responseStringGetCompetitionPhase : " + responseStringGetCompetitionPhase);

		// For isSkillzHand calls, or when the phase reply contains "ERROR", the phase check is
		// skipped and the update goes ahead.
		if (!isSkillzHand)
		{
			if (!responseStringGetCompetitionPhase.Contains("ERROR"))
			{

				// The phase is the eighth '#'-separated field. Only "1" lets the update go on; any
				// other value returns without touching the totals.
				string value = responseStringGetCompetitionPhase.Split('#')[7].Trim();

				// phase competition NOT in 0 -gathering players- 
				if (value == "1")
				{
					Debug.Log(" *****************°°°°°°°°°°° # 1 b°°°°°°°°°°°°°° ****************** PlayersCompetition > UpdateLossess PHASE = " + value);

				}
				else
				{
					// discord the players data if the phase is other -> send data

					Debug.Log(" *****************°°°°°°°°°°° # 1 c°°°°°°°°°°°°°° ****************** PlayersCompetition > UpdateLossess PHASE = " + value);

					return;
				}
			}
		}


		// PHASE 0 - get the competition data 
		WebClient client_0 = new WebClient();
		// The lookup identifies the player by name and mail together.
		client_0.QueryString.Add("name", PlayerPrefs.GetString("PLAYER_NAME"));
        client_0.QueryString.Add("mail", PlayerPrefs.GetString("PLAYER_MAIL"));
		client_0.QueryString.Add("action", "getLossess");

		byte[] responsebyte_0 = client_0.UploadValues(phpScriptsPrefixURL, "POST", client_0.QueryString);
		string responseString_0 = Encoding.UTF8.GetString(responsebyte_0);
		Debug.Log("field *****************°°°°°°°°°°° # 1 °°°°°°°°°°°°°° ****************** PlayersCompetition > UpdateLossess responseString : " + responseString_0);


        // A reply containing "NOT_FOUND" means no row exists yet. Any other reply is taken as the
        // stored total in the else branch.
        if (responseString_0.Contains("NOT_FOUND"))
        {
            // The literal text "NULL" is sent when no phone number has been stored.
            string phoneNumber = "";

            if(PlayerPrefs.HasKey("PHONE_NUMBER")){
                phoneNumber = PlayerPrefs.GetString("PHONE_NUMBER");
            }else{
                phoneNumber = "NULL";
            }

            // if there are no players competition data create it and then update it
            client_0 = new WebClient();

			client_0.QueryString.Add("name", PlayerPrefs.GetString("PLAYER_NAME"));
            client_0.QueryString.Add("mail", PlayerPrefs.GetString("PLAYER_MAIL"));
			client_0.QueryString.Add("country", PlayerPrefs.GetString("countryCode"));
            client_0.QueryString.Add("type", PlayerPrefs.GetString("LOGIN_TYPE"));
			client_0.QueryString.Add("uniqueId", PlayerPrefs.GetString("UNIQUE_IDENTIFIER"));
            client_0.QueryString.Add("phoneNumber", phoneNumber);

			client_0.QueryString.Add("platform", BBCommonStaticFunctions.getPlatformCode());
			client_0.QueryString.Add("competitionCode", "0");

			client_0.QueryString.Add("open", "0");
			client_0.QueryString.Add("action", "insert");

			responsebyte_0 = client_0.UploadValues(phpScriptsPrefixURL, "POST", client_0.QueryString);
			responseString_0 = Encoding.UTF8.GetString(responsebyte_0);
			Debug.Log("field *****************°°°°°°°°°°° # 2 °°°°°°°°°°°°°° ****************** PlayersCompetition > UpdateLossess responseString : " + responseString_0);


			// The seeding update runs only if the insert reply contains "SUCCESS". Unlike the add
			// path, it sends val itself and no utime field.
			if (responseString_0.Contains("SUCCESS"))
			{
				// update
				client_0 = new WebClient();

				client_0.QueryString.Add("name", PlayerPrefs.GetString("PLAYER_NAME"));
                client_0.QueryString.Add("mail", PlayerPrefs.GetString("PLAYER_MAIL"));
				// InvariantCulture keeps '.' as the decimal separator whatever the device locale,
				// so 12.5 is sent as "12.5" and never as "12,5".
				client_0.QueryString.Add("value", val.ToString(CultureInfo.InvariantCulture));

				client_0.QueryString.Add("action", "updateLossess");

				responsebyte_0 = client_0.UploadValues(phpScriptsPrefixURL, "POST", client_0.QueryString);
				responseString_0 = Encoding.UTF8.GetString(responsebyte_0);
				Debug.Log("field *****************°°°°°°°°°°° # 3 °°°°°°°°°°°°°° ****************** PlayersCompetition > UpdateLossess responseString : " + responseString_0);
			}

		}
		else
		{
			// if there are players competition data add and update it
			string val_strWinnings = responseString_0.Trim();
			Debug.Log("field *****************°°°°°°°°°°° # 4 °°°°°°°°°°°°°° ****************** PlayersCompetition > UpdateLossess responseString : " + responseString_0);

			float floatWinnings;
			// A reply that does not parse as an invariant-culture float ends the call with nothing
			// written.
			if (!float.TryParse(val_strWinnings, NumberStyles.Float, CultureInfo.InvariantCulture, out floatWinnings)) return;

			// add
			floatWinnings = floatWinnings + val;

			client_0 = new WebClient();

			client_0.QueryString.Add("name", PlayerPrefs.GetString("PLAYER_NAME"));
            client_0.QueryString.Add("mail", PlayerPrefs.GetString("PLAYER_MAIL"));

			// The sum is computed on the device: a stored "120.5" with val 30 is sent back as
			// "150.5".
			client_0.QueryString.Add("value", floatWinnings.ToString(CultureInfo.InvariantCulture));
			// The add path also stamps the update with the current Unix time from
			// BBCommonStaticFunctions.
			client_0.QueryString.Add("utime", BBCommonStaticFunctions.GetUnixTimeNow().ToString());
			client_0.QueryString.Add("action", "updateLossess");

			responsebyte_0 = client_0.UploadValues(phpScriptsPrefixURL, "POST", client_0.QueryString);
			responseString_0 = Encoding.UTF8.GetString(responsebyte_0);
			Debug.Log("field *****************°°°°°°°°°°° # 5 °°°°°°°°°°°°°° ****************** PlayersCompetition > UpdateLossess responseString : " + responseString_0);
		}
	}

	// phase 0 --> gathering Players Data
	// phase 1 --> sending gathered or new Players Data
	// phase 2 --> at the end of week declare winners and send rewards

	public static void UpdateTotWinnings(float val, bool isSkillzHand)
	{
        // Follows the same sequence as UpdateLossess but uses the getWinnings and updateWinnings
        // actions. A change to one method usually needs the same change in the other.
        if (String.IsNullOrEmpty(PlayerPrefs.GetString("PLAYER_MAIL"))) return;

		string uri = "https://cardgame-server.example/scripts/getCompetitionData.php";
		WebClient client = new WebClient();

		byte[] responsebyte = client.UploadValues(uri, "POST", client.QueryString);
		string responseStringGetCompetitionPhase = Encoding.UTF8.GetString(responsebyte);
		Debug.Log(" *****************°°°°°°°°°°° # 1 A°°°°°°°°°°°°°° ****************** PlayersCompetition > UpdateTotWinnings responseStringGetCompetitionPhase : " + responseStringGetCompetitionPhase);

		if (!isSkillzHand)
		{
			if (!responseStringGetCompetitionPhase.Contains("ERROR"))
			{

				string value = responseStringGetCompetitionPhase.Split('#')[7].Trim();

				// phase competition NOT in 0 -gathering players- 
				if (value == "1")
				{
					Debug.Log(" *****************°°°°°°°°°°° # 1 b UpdateTotWinnings°°°°°°°°°°°°°° ****************** PlayersCompetition > UpdateTotWinnings PHASE = " + value);

				}
				else
				{
					// discord the players data if the phase is other -> send data

					Debug.Log(" *****************°°°°°°°°°°° # 1 c UpdateTotWinnings°°°°°°°°°°°°°° ****************** PlayersCompetition > UpdateTotWinnings PHASE = " + value);

					return;
				}
			}
		}


		// PHASE 0 - get the competition data 
		WebClient client_0 = new WebClient();
		client_0.QueryString.Add("name", PlayerPrefs.GetString("PLAYER_NAME"));
        client_0.QueryString.Add("mail", PlayerPrefs.GetString("PLAYER_MAIL"));
		client_0.QueryString.Add("action", "getWinnings");

		byte[] responsebyte_0 = client_0.UploadValues(phpScriptsPrefixURL, "POST", client_0.QueryString);
		string responseString_0 = Encoding.UTF8.GetString(responsebyte_0);
		Debug.Log(" *****************°°°°°°°°°°° # 1 °°°°°°°°°°°°°° ****************** PlayersCompetition > UpdateTotWinnings responseString : " + responseString_0);


		// A "NOT_FOUND" reply leads to the same insert as in UpdateLossess, so whichever method
		// first finds no row creates it.
		if (responseString_0.Contains("NOT_FOUND"))
		{
            string phoneNumber = "";

            if(PlayerPrefs.HasKey("PHONE_NUMBER")){
                phoneNumber = PlayerPrefs.GetString("PHONE_NUMBER");
            }else{
                phoneNumber = "NULL";
            }

			// if there are no players competition data create it and then update it
			client_0 = new WebClient();

			client_0.QueryString.Add("name", PlayerPrefs.GetString("PLAYER_NAME"));
            client_0.QueryString.Add("mail", PlayerPrefs.GetString("PLAYER_MAIL"));
			client_0.QueryString.Add("country", PlayerPrefs.GetString("countryCode"));
            client_0.QueryString.Add("type", PlayerPrefs.GetString("LOGIN_TYPE"));
			client_0.QueryString.Add("uniqueId", PlayerPrefs.GetString("UNIQUE_IDENTIFIER"));
            client_0.QueryString.Add("phoneNumber", phoneNumber);

			client_0.QueryString.Add("platform", BBCommonStaticFunctions.getPlatformCode());
			client_0.QueryString.Add("competitionCode", "0");

			client_0.QueryString.Add("open", "0");
			client_0.QueryString.Add("action", "insert");

			responsebyte_0 = client_0.UploadValues(phpScriptsPrefixURL, "POST", client_0.QueryString);
			responseString_0 = Encoding.UTF8.GetString(responsebyte_0);
			Debug.Log("field *****************°°°°°°°°°°° # 2 °°°°°°°°°°°°°° ****************** PlayersCompetition > UpdateTotWinnings responseString : " + responseString_0);


			// The new row is seeded through updateWinnings with val, but only when the insert
			// reply contains "SUCCESS".
			if (responseString_0.Contains("SUCCESS"))
			{
				// update
				client_0 = new WebClient();

				client_0.QueryString.Add("name", PlayerPrefs.GetString("PLAYER_NAME"));
                client_0.QueryString.Add("mail", PlayerPrefs.GetString("PLAYER_MAIL"));
				client_0.QueryString.Add("value", val.ToString(CultureInfo.InvariantCulture));

				client_0.QueryString.Add("action", "updateWinnings");

				responsebyte_0 = client_0.UploadValues(phpScriptsPrefixURL, "POST", client_0.QueryString);
				responseString_0 = Encoding.UTF8.GetString(responsebyte_0);
				Debug.Log("field *****************°°°°°°°°°°° # 3 °°°°°°°°°°°°°° ****************** PlayersCompetition > UpdateTotWinnings responseString : " + responseString_0);
			}

		}
		else
		{
			// if there are players competition data add and update it
			string val_strWinnings = responseString_0.Trim();
			Debug.Log("field *****************°°°°°°°°°°° # 4 °°°°°°°°°°°°°° ****************** PlayersCompetition > UpdateTotWinnings responseString : " + responseString_0);

			float floatWinnings;
			if (!float.TryParse(val_strWinnings, NumberStyles.Float, CultureInfo.InvariantCulture, out floatWinnings)) return;

			// add
			floatWinnings = floatWinnings + val;

			client_0 = new WebClient();

			client_0.QueryString.Add("name", PlayerPrefs.GetString("PLAYER_NAME"));
            client_0.QueryString.Add("mail", PlayerPrefs.GetString("PLAYER_MAIL"));

			// As in UpdateLossess, the total is added on the device: a stored 200 with val 50 is
			// written back as "250".
			client_0.QueryString.Add("value", floatWinnings.ToString(CultureInfo.InvariantCulture));
			client_0.QueryString.Add("utime", BBCommonStaticFunctions.GetUnixTimeNow().ToString());
			client_0.QueryString.Add("action", "updateWinnings");

			responsebyte_0 = client_0.UploadValues(phpScriptsPrefixURL, "POST", client_0.QueryString);
			responseString_0 = Encoding.UTF8.GetString(responsebyte_0);
			Debug.Log("field *****************°°°°°°°°°°° # 5 °°°°°°°°°°°°°° ****************** PlayersCompetition > UpdateTotWinnings responseString : " + responseString_0);
		}
	}

    private void insertNewPlayer(float val)
    {
	}
}
