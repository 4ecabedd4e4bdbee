/*
 * Keeps a medal collection and a star tally in two string-list files, and runs the panel that
 * shows and pays a jackpot. Medal ids have the form number_gold or number_silver and sit in the
 * fileContainer file, while star ids sit in the fileContainerStars file; every read and write goes
 * through BBCommonStaticFunctions, so those files are the only state the methods share. OnEnable
 * rebuilds which medal and star buttons are interactable from both files. The medal-adding methods
 * grow the medal list, and updateStars records the next star and then deletes the medal file, so
 * collecting starts over. gotShowOneMilliosBunus opens the congratulations panel, and its collect
 * button starts gotContinue, which pays the coins and later restores the game-over buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using GallaDex.CoinsSystem;
using System.Collections;
using System.Collections.Generic;
using GallaDex.CardsUtility;

/// <summary>
/// MonoBehaviour whose button handlers are wired by GameObject name through gotButtonClick; the
/// medal and star buttons below are read back from the files each time the component is enabled.
/// </summary>
public class OneMilionJackPot : MonoBehaviour {
	public GameObject 	mainPanelShowMedals;
	public GameObject 	mainPanelShowCongratulations;
	/// <summary>
	/// Its Canvas component is switched on by gotShowOneMilliosBunus and off by gotContinue, while
	/// the close button deactivates its whole GameObject instead.
	/// </summary>
	public Canvas 		mainCanvas;

	/// <summary>
	/// Passed to the coin system in gotContinue together with the payout, presumably so the
	/// displayed total can be updated.
	/// </summary>
	public Text 		playerTotCoinsText;

	/// <summary>
	/// File holding the collected medal ids; updateStars and the clean-up button delete it, which
	/// empties the collection.
	/// </summary>
	public const string fileContainer 		= "ckjp";
	/// <summary>
	/// File holding the earned star ids; nothing in this class deletes it, so stars accumulate
	/// across medal rounds.
	/// </summary>
	public const string fileContainerStars 	= "ckjp_star";

	/// <summary>
	/// Star buttons in display order; OnEnable indexes it from 0 up to the stored star count, so it
	/// needs at least that many entries.
	/// </summary>
	public List<Button>	startList;
	
	/// <summary>
	/// Medal buttons come in gold/silver pairs per group; OnEnable enables both buttons of a pair
	/// when either id of that group is stored.
	/// </summary>
	public Button 		Button_123_gold;
	public Button 		Button_123_silver;
	public Button 		Button_124_gold;
	public Button 		Button_124_silver;
	public Button 		Button_222_gold;
	public Button 		Button_222_silver;
	public Button 		Button_223_gold;
	public Button 		Button_223_silver;
	public Button 		Button_321_gold;
	public Button 		Button_321_silver;
	public Button 		Button_322_gold;
	public Button 		Button_322_silver;
	public Button 		Button_421_gold;
	public Button 		Button_421_silver;
	
	
	/// <summary>
	/// Coroutine that first waits for the bounty-hunter prize canvas to close, then hides the three
	/// game-over buttons passed in and fills the congratulations panel with the avatar and name of
	/// the player at index 2 and the formatted valToPay. It needs an object tagged GameController
	/// carrying GameControllerInHandsScene, and a player list with at least three entries.
	/// </summary>
	public IEnumerator gotShowOneMilliosBunus(GameObject ButtonPopUpGameOverLobby, GameObject ButtonPopUpGameOverAgain, GameObject ButtonPopUpGameOverGetMedals,float valToPay)
	{
		GameControllerInHandsScene gameController = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameControllerInHandsScene> ();

		// The wait keeps this panel from opening while the bounty prize canvas is still visible;
		// if that canvas is already hidden, the coroutine goes on at once.
		if (gameController.bountyHunterPrizeData.MainCanvas.activeSelf) {
			yield return new WaitUntil (() => !gameController.bountyHunterPrizeData.MainCanvas.activeSelf);
		}
		
		ButtonPopUpGameOverLobby 		.SetActive (false);
		ButtonPopUpGameOverAgain 		.SetActive (false);
		ButtonPopUpGameOverGetMedals	.SetActive (false);

		mainCanvas.enabled = true;
		
		mainPanelShowCongratulations.SetActive (true);
		
		// Child objects are looked up by name, so renaming Image_0, TextBotName,
		// TextBotNameOnPoster or TextBotPrize in the panel makes Find return null and the
		// GetComponent call throw.
		mainPanelShowCongratulations.transform.Find ("Image_0").GetComponent<Image>().sprite 	= gameController.playerDataController.allPlayersPlayerDataList [2].ImagePlayerAvatarDefault.sprite;
		mainPanelShowCongratulations.transform.Find ("TextBotName").GetComponent<Text>().text = gameController.playerDataController.allPlayersPlayerDataList [2]._name; // nome dello sfidante
		mainPanelShowCongratulations.transform.Find ("TextBotNameOnPoster").GetComponent<Text>().text = gameController.playerDataController.allPlayersPlayerDataList [2]._name; // nome dello sfidante
		// The prize text comes from BBChipController's formatter applied to valToPay; the amount
		// actually paid in gotContinue is set separately.
		mainPanelShowCongratulations.transform.Find ("TextBotPrize").GetComponent<Text>().text = GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic (valToPay);
		
	}

	
	/// <summary>
	/// Dispatches on the clicked GameObject's name, so button names in the scene must match these
	/// strings exactly; any other name does nothing.
	/// </summary>
	public void gotButtonClick(GameObject _go)
	{
		switch (_go.name)
		{
			case "ButtonInsertMedal":
				// Always records the same id, 123_gold, and goes through setGotMedal, so the web
				// field for it is set as well.
				setGotMedal ("123_gold");
	        break;

            case "ButtonClenUpMedal":
				// Removes the whole medal file; the star file is untouched and the buttons update
				// only on the next OnEnable.
				BBCommonStaticFunctions.fileDelete (fileContainer);
            break;

            case "ButtonCollectOneMilionJackPot":
                // Disabling the button before starting the coroutine stops repeated clicks from
                // starting gotContinue again and paying the coins more than once.
                _go.GetComponent<Button>().interactable = false;
                StartCoroutine (gotContinue ());
			break;
	        case "ButtonCloseMedalsJackPot":
                // Deactivates the canvas GameObject, unlike gotContinue, which only disables the
                // Canvas component.
                mainCanvas.gameObject.SetActive (false);
				break;
		}
	}
	

	/// <summary>
	/// Plays this object's AudioSource (one must be attached), credits a fixed 1,000,000 coins, and
	/// after a 10-second wait leaves only the get-medals game-over button visible before hiding the
	/// canvas. The amount is this constant, not the value getJackPotWon returns.
	/// </summary>
	IEnumerator gotContinue()
	{
		this.GetComponent<AudioSource> ().Play ();

		CoinsSystemScriptable.static_giveCoinsToPlayer (1000000f, playerTotCoinsText);

		yield return new WaitForSeconds (10f);

		// The controller is located by type here, whereas gotShowOneMilliosBunus finds it by tag;
		// both rely on it existing in the scene.
		GameControllerInHandsScene gameController = (GameControllerInHandsScene)FindObjectOfType(typeof(GameControllerInHandsScene));

		gameController.variousUIComponents.ButtonPopUpGameOverLobby.SetActive (false);
		gameController.variousUIComponents.ButtonPopUpGameOverAgain.SetActive (false);		
		gameController.variousUIComponents.ButtonPopUpGameOverGetMedals.SetActive (true);	

		mainCanvas.enabled = false;
	}


	/// <summary>
	/// Rebuilds all button states from the files each time the component is enabled; cleanUp runs
	/// first so buttons enabled on an earlier pass do not stay on after the files shrink.
	/// </summary>
	void OnEnable()
	{
		cleanUp ();
		
		if (BBCommonStaticFunctions.fileExists (OneMilionJackPot.fileContainer)) {
			List<string> tempMedals = BBCommonStaticFunctions.getStringList (OneMilionJackPot.fileContainer, true);
			foreach (string str in tempMedals) {
				// Each stored id turns on both buttons of its group, so a stored 124_silver alone
				// lights 124_gold too; ids not listed here are ignored.
				switch (str) {
					case "123_gold":
						Button_123_gold.interactable 	= true;
						Button_123_silver.interactable	= true;
						break;
					case "123_silver":
						Button_123_silver.interactable	= true;
						Button_123_gold.interactable 	= true;
						break;
					case "124_gold":
						Button_124_gold.interactable 	= true;
						Button_124_silver.interactable	= true;
						break;
					case "124_silver":
						Button_124_silver.interactable	= true;
						Button_124_gold.interactable 	= true;
						break;
					case "222_gold":
						Button_222_gold.interactable 	= true;
						Button_222_silver.interactable	= true;
						break;
					case "222_silver":
						Button_222_silver.interactable	= true;
						Button_222_gold.interactable 	= true;
						break;
					case "223_gold":
						Button_223_gold.interactable 	= true;
						Button_223_silver.interactable	= true;
						break;
					case "223_silver":
						Button_223_silver.interactable	= true;
						Button_223_gold.interactable 	= true;
						break;
					case "321_gold":
						Button_321_gold.interactable 	= true;
						Button_321_silver.interactable	= true;
						break;
					case "321_silver":
						Button_321_silver.interactable 	= true;
						Button_321_gold.interactable 	= true;
	                break;
					case "322_gold":
						Button_322_gold.interactable 	= true;
						Button_322_silver.interactable	= true;
						break;
					case "322_silver":
						Button_322_silver.interactable	= true;
						Button_322_gold.interactable 	= true;
						break;
					case "421_gold":
						Button_421_gold.interactable 	= true;
						Button_421_silver.interactable	= true;
						break;
					case "421_silver":
						Button_421_silver.interactable	= true;
						Button_421_gold.interactable 	= true;
						break;
				}
			}
		}

		if (BBCommonStaticFunctions.fileExists (OneMilionJackPot.fileContainerStars)) {
			// The loop bound comes from getStarsNumber, which reads the file again, so only the
			// number of entries matters: with three stored stars, startList[0] to startList[2]
			// become interactable.
			List<string> tempStars = BBCommonStaticFunctions.getStringList (OneMilionJackPot.fileContainerStars,true);

			for (int i = 0; i < getStarsNumber (); i++) {
				startList[i].interactable = true;
			}				
		}		
	}

	/// <summary>
	/// Sets every medal and star button to non-interactable; OnEnable relies on this as its
	/// starting state.
	/// </summary>
	void cleanUp()
	{
		Button_123_gold		.interactable = false;
		Button_123_silver	.interactable = false;
		Button_124_gold		.interactable = false;
		Button_124_silver	.interactable = false;
		Button_222_gold		.interactable = false;
		Button_222_silver	.interactable = false;
		Button_223_gold		.interactable = false;
		Button_223_silver	.interactable = false;
		Button_321_gold		.interactable = false;
	    Button_321_silver	.interactable = false;
		Button_322_gold		.interactable = false;
		Button_322_silver	.interactable = false;
		Button_421_gold		.interactable = false;
	    Button_421_silver	.interactable = false;

		for (int i = 0; i < startList.Count; i++) {
			startList [i].interactable = false;
		}
	}

	//simulateAddMedals

	public bool addSimulateMedalGotJackPot()
	{
		// Adds the first missing medal in the fixed order 123_gold, 123_silver, 124_gold and so on
		// through 421_silver, saves the list, and returns true only when the list then holds
		// exactly 14 entries. It adds at most one id per call. Without a file it creates one
		// holding just 123_gold and returns false, and with all fourteen present it changes
		// nothing and returns false.
		bool canShowImage = false;
		string medId 	  = "";

		// Starts a coroutine on this component that sends a marker string to the web server log
		// each time the method is called.
		StartCoroutine(BBCommonStaticFunctions.logDataOnWebserver("***** addSimulateMedalGotJackPot *******"));

		if (BBCommonStaticFunctions.fileExists (OneMilionJackPot.fileContainer)) {	
			List<string> tempMedals = BBCommonStaticFunctions.getStringList (OneMilionJackPot.fileContainer, true);

			//123
			if (!tempMedals.Contains ("123_gold")) {
				tempMedals.Add ("123_gold");
				BBCommonStaticFunctions.saveStringList (tempMedals, OneMilionJackPot.fileContainer);

				// The test counts every entry in the file, not only these ids. For example, 13
				// stored medals with 421_silver missing become 14 after this add, so true is
				// returned.
				if (tempMedals.Count == 14) {
					canShowImage = true;
				} 
				return canShowImage;
			} else if (!tempMedals.Contains ("123_silver")) {
				tempMedals.Add ("123_silver");
				BBCommonStaticFunctions.saveStringList (tempMedals, OneMilionJackPot.fileContainer);

				if (tempMedals.Count == 14) {
					canShowImage = true;
				} 
				return canShowImage;
				//124
			} else if (!tempMedals.Contains ("124_gold")) {
				tempMedals.Add ("124_gold");
				BBCommonStaticFunctions.saveStringList (tempMedals, OneMilionJackPot.fileContainer);

				if (tempMedals.Count == 14) {
					canShowImage = true;
				} 
				return canShowImage;
			} else if (!tempMedals.Contains ("124_silver")) {
				tempMedals.Add ("124_silver");
				BBCommonStaticFunctions.saveStringList (tempMedals, OneMilionJackPot.fileContainer);

				if (tempMedals.Count == 14) {
					canShowImage = true;
				} 
				return canShowImage;
				//222
			} else if (!tempMedals.Contains ("222_gold")) {
				tempMedals.Add ("222_gold");
				BBCommonStaticFunctions.saveStringList (tempMedals, OneMilionJackPot.fileContainer);

				if (tempMedals.Count == 14) {
					canShowImage = true;
				} 
				return canShowImage;
			} else if (!tempMedals.Contains ("222_silver")) {
				tempMedals.Add ("222_silver");
				BBCommonStaticFunctions.saveStringList (tempMedals, OneMilionJackPot.fileContainer);

				if (tempMedals.Count == 14) {
					canShowImage = true;
				} 
				return canShowImage;
				//223
			} else if (!tempMedals.Contains ("223_gold")) {
				tempMedals.Add ("223_gold");
				BBCommonStaticFunctions.saveStringList (tempMedals, OneMilionJackPot.fileContainer);

				if (tempMedals.Count == 14) {
					canShowImage = true;
				} 
				return canShowImage;
			} else if (!tempMedals.Contains ("223_silver")) {
				tempMedals.Add ("223_silver");
				BBCommonStaticFunctions.saveStringList (tempMedals, OneMilionJackPot.fileContainer);

				if (tempMedals.Count == 14) {
					canShowImage = true;
				} 
				return canShowImage;
				//321
			} else if (!tempMedals.Contains ("321_gold")) {
				tempMedals.Add ("321_gold");
				BBCommonStaticFunctions.saveStringList (tempMedals, OneMilionJackPot.fileContainer);

				if (tempMedals.Count == 14) {
					canShowImage = true;
				} 

				return canShowImage;
			} else if (!tempMedals.Contains ("321_silver")) {
				tempMedals.Add ("321_silver");
				BBCommonStaticFunctions.saveStringList (tempMedals, OneMilionJackPot.fileContainer);

				if (tempMedals.Count == 14) {
					canShowImage = true;
				} 
				return canShowImage;
				//322
			} else if (!tempMedals.Contains ("322_gold")) {
				tempMedals.Add ("322_gold");
				BBCommonStaticFunctions.saveStringList (tempMedals, OneMilionJackPot.fileContainer);

				if (tempMedals.Count == 14) {
					canShowImage = true;
				} 
				return canShowImage;
			} else if (!tempMedals.Contains ("322_silver")) {
				tempMedals.Add ("322_silver");
				BBCommonStaticFunctions.saveStringList (tempMedals, OneMilionJackPot.fileContainer);

				if (tempMedals.Count == 14) {
					canShowImage = true;
				} 
				return canShowImage;
				//421
			} else if (!tempMedals.Contains ("421_gold")) {
				tempMedals.Add ("421_gold");
				BBCommonStaticFunctions.saveStringList (tempMedals, OneMilionJackPot.fileContainer);

				if (tempMedals.Count == 14) {
					canShowImage = true;
				} 
				return canShowImage;
			} else if (!tempMedals.Contains ("421_silver")) {
				tempMedals.Add ("421_silver");
				BBCommonStaticFunctions.saveStringList (tempMedals, OneMilionJackPot.fileContainer);

				if (tempMedals.Count == 14) {
					canShowImage = true;
				} 
				return canShowImage;
			} 
		}else{
			// First medal ever: the new file holds only 123_gold, and the count of 1 leaves
			// canShowImage false.
			medId = "123_gold";

			List<string> tempMedals = new List<string>();
			tempMedals.Add (medId);
		
			BBCommonStaticFunctions.saveStringList (tempMedals, OneMilionJackPot.fileContainer);
        }

		return canShowImage;
	}

    /// <summary>
    /// Counts stored medal entries longer than two characters, so "123_gold" (length 8) counts and
    /// a one- or two-character entry does not; returns 0 when the file is absent.
    /// </summary>
    public int getGotMedalsCounter()
    {
        int result = 0;

        if (BBCommonStaticFunctions.fileExists(fileContainer))
        {
            List<string> tempMedals = BBCommonStaticFunctions.getStringList(fileContainer, true);

            for (int i = 0; i < tempMedals.Count; i++)
            {
                if (tempMedals[i].Length > 2) result++;

                // Logs every entry with its length and the running count, whether or not it was
                // counted.
                Debug.Log("==================================@@@@@@@======================================== getGotMedalsCounter : "+tempMedals[i]+" : "+tempMedals[i] .Length+" : "+ result );
            }
        }

        return result;
    }

    //setGotMedal 

    public static void setGotMedalStatic(string medId)
    {

        // Static form of setGotMedal that needs no component instance: it appends medId only if it
        // is not already stored and saves, and it sends nothing to PlayerWebDataManagement.
        List<string> tempMedals = new List<string> ();

        if (BBCommonStaticFunctions.fileExists (fileContainer)) {
			tempMedals = BBCommonStaticFunctions.getStringList (fileContainer, true);

			// List.Find returns null when no element matches, which IsNullOrEmpty treats as
			// absent, so a duplicate id leaves the file untouched.
			string foundStr = tempMedals.Find (item => item == medId);

			if (string.IsNullOrEmpty (foundStr)) {
				tempMedals.Add (medId);
				BBCommonStaticFunctions.saveStringList (tempMedals, fileContainer);
			}
		} else {
			tempMedals.Add (medId);
			BBCommonStaticFunctions.saveStringList (tempMedals, fileContainer);
		}
	}



    /// <summary>
    /// Stores medId once in the medal file, creating the file if needed, then reports the id to
    /// PlayerWebDataManagement with the value "1"; the report is sent even when the id was already
    /// stored.
    /// </summary>
    public void setGotMedal(string medId)
    {
        List<string> tempMedals = new List<string>();

        if (BBCommonStaticFunctions.fileExists(fileContainer))
        {
            tempMedals = BBCommonStaticFunctions.getStringList(fileContainer, true);

            string foundStr = tempMedals.Find(item => item == medId);

            // Saving only on a new id keeps each medal in the file once, which the count-based
            // checks in addSimulateMedalGotJackPot rely on.
            if (string.IsNullOrEmpty(foundStr))
            {
                tempMedals.Add(medId);
                BBCommonStaticFunctions.saveStringList(tempMedals, fileContainer);
            }
        }
        else
        {
            tempMedals.Add(medId);
            BBCommonStaticFunctions.saveStringList(tempMedals, fileContainer);
        }

        /*PlayerWebDataManagement*/
        PlayerWebDataManagement.SetFielsValue(medId,"1" );

        string checkId = medId;

        // For gold ids, this repeats the membership check against tempMedals, which already holds
        // medId after the steps above.
        switch (medId)
        {
            case "123_gold":

                string foundStr = tempMedals.Find(item => item == checkId);

                if (string.IsNullOrEmpty(foundStr))
                {
                    tempMedals.Add(checkId);
                    BBCommonStaticFunctions.saveStringList(tempMedals, fileContainer);
                }

                break;

            case "124_gold":

                string foundStr1 = tempMedals.Find(item => item == checkId);

                if (string.IsNullOrEmpty(foundStr1))
                {
                    tempMedals.Add(checkId);
                    BBCommonStaticFunctions.saveStringList(tempMedals, fileContainer);
                }

                break;

            case "222_gold":

                string foundStr2 = tempMedals.Find(item => item == checkId);

                if (string.IsNullOrEmpty(foundStr2))
                {
                    tempMedals.Add(checkId);
                    BBCommonStaticFunctions.saveStringList(tempMedals, fileContainer);
                }

                break;

            case "223_gold":

                string foundStr3 = tempMedals.Find(item => item == checkId);

                if (string.IsNullOrEmpty(foundStr3))
                {
                    tempMedals.Add(checkId);
                    BBCommonStaticFunctions.saveStringList(tempMedals, fileContainer);
                }

                break;

            case "321_gold":

                string foundStr4 = tempMedals.Find(item => item == checkId);

                if (string.IsNullOrEmpty(foundStr4))
                {
                    tempMedals.Add(checkId);
                    BBCommonStaticFunctions.saveStringList(tempMedals, fileContainer);
                }

                break;

            case "322_gold":

                string foundStr5 = tempMedals.Find(item => item == checkId);

                if (string.IsNullOrEmpty(foundStr5))
                {
                    tempMedals.Add(checkId);
                    BBCommonStaticFunctions.saveStringList(tempMedals, fileContainer);
                }

                break;

            case "421_gold":

                string foundStr6 = tempMedals.Find(item => item == checkId);

                if (string.IsNullOrEmpty(foundStr6))
                {
                    tempMedals.Add(checkId);
                    BBCommonStaticFunctions.saveStringList(tempMedals, fileContainer);
                }

                break;
        }
    }


    /*updateStars*/
    public static void updateStarsStatic (string starId)
	{
		// Adds starId to the star file once and saves it; unlike updateStars, it neither deletes
		// the medal file nor reports to PlayerWebDataManagement.
		List<string> tempMedals = new List<string> ();
        
		if (BBCommonStaticFunctions.fileExists (fileContainerStars)) {
			tempMedals = BBCommonStaticFunctions.getStringList (fileContainerStars, true);
            
            if (!tempMedals.Contains (starId))
            {
                tempMedals.Add(starId);
                BBCommonStaticFunctions.saveStringList(tempMedals, fileContainerStars);
            }
		}else{
			tempMedals.Add (starId);
			BBCommonStaticFunctions.saveStringList (tempMedals, fileContainerStars);
		}
	}



    /// <summary>
    /// Records the first missing star in order from star_1 to star_14, deletes the medal file,
    /// reports the star to PlayerWebDataManagement, and returns the star's number. For example, a
    /// file holding star_1 to star_3 gets star_4 and the call returns 4. With no file it writes
    /// star_1 and returns 1. With all fourteen present it changes nothing, keeps the medals, and
    /// returns 0.
    /// </summary>
    public int updateStars (Text playerTotCoinsText)
	{
        Debug.Log("********************************************************* updateStars *************************************************************************");

        List<string> tempMedals = new List<string>();
		int returnVal = 0;

		if (BBCommonStaticFunctions.fileExists (fileContainerStars)) {
			tempMedals = BBCommonStaticFunctions.getStringList (fileContainerStars, true);

			if (!tempMedals.Contains ("star_1")) {
				tempMedals.Add ("star_1");
				// The star is saved before the medal file is deleted, so a completed medal round
				// is turned into a star before the collection is cleared for the next round.
				BBCommonStaticFunctions.saveStringList (tempMedals, fileContainerStars);

				//delete medals
				BBCommonStaticFunctions.fileDelete (fileContainer);
                /*PlayerWebDataManagement*/
                PlayerWebDataManagement.UpdateStars ("star_1");
				// The returned number is the star just added, equal to its position in the fixed
				// order, not the length of the list.
				return 1;

            } else if (!tempMedals.Contains ("star_2")) {
				tempMedals.Add ("star_2");
				BBCommonStaticFunctions.saveStringList (tempMedals, fileContainerStars);

				//delete medals
				BBCommonStaticFunctions.fileDelete (fileContainer);
                /*PlayerWebDataManagement*/
                PlayerWebDataManagement.UpdateStars ("star_2");
				return 2;

            } else if (!tempMedals.Contains ("star_3")) {
				tempMedals.Add ("star_3");
				BBCommonStaticFunctions.saveStringList (tempMedals, fileContainerStars);

				//delete medals
				BBCommonStaticFunctions.fileDelete (fileContainer);
                /*PlayerWebDataManagement*/
                PlayerWebDataManagement.UpdateStars ("star_3");
				return 3;

            } else if (!tempMedals.Contains ("star_4")) {
				tempMedals.Add ("star_4");
				BBCommonStaticFunctions.saveStringList (tempMedals, fileContainerStars);

				//delete medals
				BBCommonStaticFunctions.fileDelete (fileContainer);
                /*PlayerWebDataManagement*/
                PlayerWebDataManagement.UpdateStars ("star_4");
				return 4;

            } else if (!tempMedals.Contains ("star_5")) {
				tempMedals.Add ("star_5");
				BBCommonStaticFunctions.saveStringList (tempMedals, fileContainerStars);

				//delete medals
				BBCommonStaticFunctions.fileDelete (fileContainer);
                /*PlayerWebDataManagement*/
                PlayerWebDataManagement.UpdateStars ("star_5");
				return 5;

            } else if (!tempMedals.Contains ("star_6")) {
				tempMedals.Add ("star_6");
				BBCommonStaticFunctions.saveStringList (tempMedals, fileContainerStars);

				//delete medals
				BBCommonStaticFunctions.fileDelete (fileContainer);
                /*PlayerWebDataManagement*/
                PlayerWebDataManagement.UpdateStars ("star_6");
				return 6;

            } else if (!tempMedals.Contains ("star_7")) {
				tempMedals.Add ("star_7");
				BBCommonStaticFunctions.saveStringList (tempMedals, fileContainerStars);

				//delete medals
				BBCommonStaticFunctions.fileDelete (fileContainer);
                /*PlayerWebDataManagement*/
                PlayerWebDataManagement.UpdateStars ("star_7");
				return 7;

            } else if (!tempMedals.Contains ("star_8")) {
				tempMedals.Add ("star_8");
				BBCommonStaticFunctions.saveStringList (tempMedals, fileContainerStars);

				//delete medals
				BBCommonStaticFunctions.fileDelete (fileContainer);
                /*PlayerWebDataManagement*/
                PlayerWebDataManagement.UpdateStars ("star_8");
				return 8;

            } else if (!tempMedals.Contains ("star_9")) {
				tempMedals.Add ("star_9");
				BBCommonStaticFunctions.saveStringList (tempMedals, fileContainerStars);

				//delete medals
				BBCommonStaticFunctions.fileDelete (fileContainer);
                /*PlayerWebDataManagement*/
                PlayerWebDataManagement.UpdateStars ("star_9");
				return 9;

            } else if (!tempMedals.Contains ("star_10")) {
				tempMedals.Add ("star_10");
				BBCommonStaticFunctions.saveStringList (tempMedals, fileContainerStars);

				//delete medals
				BBCommonStaticFunctions.fileDelete (fileContainer);
                /*PlayerWebDataManagement*/
                PlayerWebDataManagement.UpdateStars ("star_10");
				return 10;

            } else if (!tempMedals.Contains ("star_11")) {
				tempMedals.Add ("star_11");
				BBCommonStaticFunctions.saveStringList (tempMedals, fileContainerStars);

				//delete medals
				BBCommonStaticFunctions.fileDelete (fileContainer);
                /*PlayerWebDataManagement*/
                PlayerWebDataManagement.UpdateStars ("star_11");
				return 11;

            } else if (!tempMedals.Contains ("star_12")) {
				tempMedals.Add ("star_12");
				BBCommonStaticFunctions.saveStringList (tempMedals, fileContainerStars);

				//delete medals
				BBCommonStaticFunctions.fileDelete (fileContainer);
                /*PlayerWebDataManagement*/
                PlayerWebDataManagement.UpdateStars ("star_12");
				return 12;

            } else if (!tempMedals.Contains ("star_13")) {
				tempMedals.Add ("star_13");
				BBCommonStaticFunctions.saveStringList (tempMedals, fileContainerStars);

				//delete medals
				BBCommonStaticFunctions.fileDelete (fileContainer);
                /*PlayerWebDataManagement*/
                PlayerWebDataManagement.UpdateStars ("star_13");
				return 13;

            } else if (!tempMedals.Contains ("star_14")) {
				tempMedals.Add ("star_14");
				BBCommonStaticFunctions.saveStringList (tempMedals, fileContainerStars);

				//delete medals
				BBCommonStaticFunctions.fileDelete (fileContainer);
                /*PlayerWebDataManagement*/
                PlayerWebDataManagement.UpdateStars ("star_14");
				return 14;
			}
		} else {
			tempMedals.Add ("star_1");
			BBCommonStaticFunctions.saveStringList (tempMedals, fileContainerStars);

			//delete medals
			BBCommonStaticFunctions.fileDelete (fileContainer);

			PlayerWebDataManagement.UpdateStars ("star_1");

			// Set rather than returned directly so this path shares the final return with the case
			// where all fourteen stars are already present.
			returnVal = 1;
		}

		return returnVal;		
	}

    /// <summary>
    /// Chooses the payout from the number of entries in the star file: 1,000,000 for counts 1 to
    /// 10, 10,000,000 for counts 11 to 14, and the 1,000,000 default when the file is missing,
    /// empty, or holds more than 14 entries. For example, 12 stored stars give 10,000,000.
    /// </summary>
    public float getJackPotWon ()
	{
		float result = 1000000f;
		
		if (BBCommonStaticFunctions.fileExists (fileContainerStars)) {
			List<string> tempMedals = BBCommonStaticFunctions.getStringList (fileContainerStars, true);

			switch (tempMedals.Count) {
				case 1:
					result = 1000000f;
				break;

				case 2:
					result = 1000000f;
				break;

				case 3:
					result = 1000000f;
				break;

				case 4:
					result = 1000000f;
				break;

				case 5:
					result = 1000000f;
				break;
				
				case 6:
					result = 1000000f;
				break;

				case 7:
					result = 1000000f;
				break;

				case 8:
					result = 1000000f;
				break;
				
				case 9:
					result = 1000000f;
				break;
				
				case 10:
					result = 1000000f;
				break;

				case 11:
					result = 10000000f;
				break;

				case 12:
					result = 10000000f;
				break;

				case 13:
					result = 10000000f;
				break;

				case 14:
					result = 10000000f;
				break;
			}
		}
		
		return result;
	}

	//getStarsNumber
	public int getStarsNumber()
	{
		// Returns the number of entries in the star file, or 0 without a file; OnEnable uses it to
		// decide how many star buttons to enable.
		int starsNumber = 0;

		if (BBCommonStaticFunctions.fileExists (fileContainerStars)) {
			List<string> tempStars = BBCommonStaticFunctions.getStringList (fileContainerStars, true);

			starsNumber = tempStars.Count;
		}

		return starsNumber;
	}
}
