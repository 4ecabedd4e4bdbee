/*
 * Drives a linear tutorial by turning groups of scene objects on and off and toggling a shared
 * "next" button. Each call to gotTutorialPhaseChange applies the step chosen by
 * tutorialPhaseCounter, usually hiding the group shown by the previous step and showing the next
 * one, then advances the counter by one. GoyButtonClick records a press of the button named
 * "ButtonTutorialNext" in a public flag and disables that button. Step 18 also schedules
 * hideLastMessage, which hides the final group six seconds later.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TutorialController : MonoBehaviour {

	/// <summary>
	/// Each entry is one group of objects that appear and disappear together. The steps index up to
	/// 13, so the list needs at least 14 entries or those steps throw ArgumentOutOfRangeException.
	/// </summary>
	public List<MainTutorialObjects> MainTutorialObjectsList;

	public Button GoNextTutorialButton;

    /// <summary>
    /// Set to true by GoyButtonClick. Nothing in this class sets it back to false.
    /// </summary>
    public bool gotNextTutorialButton = false;


    /// <summary>
    /// Marked serializable so Unity can show and edit the nested lists in the inspector.
    /// </summary>
    [System.Serializable]
	public class MainTutorialObjects{
		public List<GameObject> tutorialPhasesList;
	}

	/// <summary>
	/// Reacts only when the object's name is exactly "ButtonTutorialNext", and ignores any other
	/// name. It expects that object to carry a Button component, because GetComponent's result is
	/// used without a check.
	/// </summary>
	public void GoyButtonClick(GameObject _go)
	{
		if(_go.name== "ButtonTutorialNext")
		{
			gotNextTutorialButton = true;

			_go.GetComponent<Button>().interactable = false;
		}
		
	}

	/// <summary>
	/// Picks the step that gotTutorialPhaseChange runs next. Each call raises it by one, whether or
	/// not a case matched.
	/// </summary>
	public int tutorialPhaseCounter = 0;

    /// <summary>
    /// Example: with the counter at 0, it enables the button, hides group 0, shows group 1, and
    /// leaves the counter at 1. No case exists for 2, so a call at 2 changes nothing but moves the
    /// counter to 3. Values above 18 also only increment.
    /// </summary>
    private void gotTutorialPhaseChange(string message)
	{
		Debug.Log(">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>***************** TutorialController ******************** : "+message+ " tutorialPhaseCounter : "+ tutorialPhaseCounter);
		switch(tutorialPhaseCounter)
		{
			//***************tapIntro_01************
			case 0:
		
				GoNextTutorialButton.interactable = true;

				// The old group is hidden before the new one is shown, so an object listed in both
				// groups ends up active.
				foreach(GameObject _go in MainTutorialObjectsList[0].tutorialPhasesList)
				{
					_go.SetActive(false);
				}

				foreach(GameObject _go in MainTutorialObjectsList[1].tutorialPhasesList)
				{
					_go.SetActive(true);
				}

				break;
			

			//***************INE_Player_SpawnOtBoard_Initial_01************
			case 1:
				foreach(GameObject _go in MainTutorialObjectsList[1].tutorialPhasesList)
				{
					_go.SetActive(false);
				}

				foreach(GameObject _go in MainTutorialObjectsList[2].tutorialPhasesList)
				{
					_go.SetActive(true);
				}

				break;


			//***************INE_Initial_Spwan_Popup_Invitation_06************
		
			case 3:

				foreach(GameObject _go in MainTutorialObjectsList[2].tutorialPhasesList)
				{
					_go.SetActive(false);
				}

				foreach(GameObject _go in MainTutorialObjectsList[3].tutorialPhasesList)
				{
					_go.SetActive(true);
				}


				// Step 3 turns the "next" button off, and step 5 turns it back on.
				GoNextTutorialButton.interactable = false;


				break;



			//***************INE_Initial_Spwan_Popup_Invitation_09************

			case 4:

				// Step 4 only hides group 3. Group 4 is shown on the following call, so between
				// these two calls neither group is visible.
				foreach(GameObject _go in MainTutorialObjectsList[3].tutorialPhasesList)
				{
					_go.SetActive(false);
				}

				break;

			//***************INE_Initial_Spwan_Popup_Invitation_10************

			case 5:

				foreach(GameObject _go in MainTutorialObjectsList[4].tutorialPhasesList)
				{
					_go.SetActive(true);
				}

				GoNextTutorialButton.interactable = true;

				break;	


			//***************INE_Initial_Spwan_Popup_Invitation_11************

			case 6:
			
				foreach(GameObject _go in MainTutorialObjectsList[4].tutorialPhasesList)
				{
					_go.SetActive(false);
				}

				GoNextTutorialButton.interactable = false;

				break;	

			//***************INE_Initial_Spwan_Popup_Invitation_15************
			case 7:
				foreach(GameObject _go in MainTutorialObjectsList[5].tutorialPhasesList)
				{
					_go.SetActive(true);
				}

				GoNextTutorialButton.interactable = false;
				
				break;
			//***************INE_Initial_Spwan_Popup_Invitation_16************

			case 8:
				foreach(GameObject _go in MainTutorialObjectsList[5].tutorialPhasesList)
				{
					_go.SetActive(false);
				}

				GoNextTutorialButton.interactable = false;

				break;

			//***************INE_Sending_Invitaton_10************

			case 9:

				foreach(GameObject _go in MainTutorialObjectsList[6].tutorialPhasesList)
				{
					_go.SetActive(true);
				}

				GoNextTutorialButton.interactable = false;

				break;


			//***************INE_Initial_Spwan_Popup_Invitation_17 - start game************

			case 10:

				foreach(GameObject _go in MainTutorialObjectsList[6].tutorialPhasesList)
				{
					_go.SetActive(false);
				}

				foreach(GameObject _go in MainTutorialObjectsList[7].tutorialPhasesList)
				{
					_go.SetActive(true);
				}

				GoNextTutorialButton.interactable = true;

				break;
			//***************INE_Initial_Spwan_Popup_Invitation_18************

			case 11:

				// Step 11 only hides group 7. Group 8 appears on the next call, the same split as
				// steps 4 and 5.
				foreach(GameObject _go in MainTutorialObjectsList[7].tutorialPhasesList)
				{
					_go.SetActive(false);
				}
				break;
			//***************INE_Initial_Spwan_Popup_Invitation_19************

			case 12:

				foreach(GameObject _go in MainTutorialObjectsList[8].tutorialPhasesList)
				{
					_go.SetActive(true);
				}
				break;
			//***************INE_Initial_Spwan_Popup_Invitation_20************
			case 13:

				foreach(GameObject _go in MainTutorialObjectsList[8].tutorialPhasesList)
				{
					_go.SetActive(false);
				}

				foreach(GameObject _go in MainTutorialObjectsList[9].tutorialPhasesList)
				{
					_go.SetActive(true);
				}
				break;

			//***************INE_Initial_Spwan_Popup_Invitation_22************

			case 14:

				foreach(GameObject _go in MainTutorialObjectsList[9].tutorialPhasesList)
				{
					_go.SetActive(false);
				}
				break;

			//***************INE_Initial_Spwan_Popup_Invitation_23************

			case 15:

				foreach(GameObject _go in MainTutorialObjectsList[10].tutorialPhasesList)
				{
					_go.SetActive(true);
				}

				GoNextTutorialButton.interactable = false;

				break;

			//***************INE_Initial_Spwan_Popup_Invitation_24************

			case 16:
				foreach(GameObject _go in MainTutorialObjectsList[10].tutorialPhasesList)
				{
					_go.SetActive(false);
				}

				foreach(GameObject _go in MainTutorialObjectsList[11].tutorialPhasesList)
				{
					_go.SetActive(true);
				}

				GoNextTutorialButton.interactable = false;

				break;
			//***************INE_Initial_Spwan_Popup_Invitation_26************

			case 17:
				foreach(GameObject _go in MainTutorialObjectsList[11].tutorialPhasesList)
				{
					_go.SetActive(false);
				}

				foreach(GameObject _go in MainTutorialObjectsList[12].tutorialPhasesList)
				{
					_go.SetActive(true);
				}
				GoNextTutorialButton.interactable = false;
				break;

			//***************INE_Initial_Spwan_Popup_Invitation_28************

			case 18:
				foreach(GameObject _go in MainTutorialObjectsList[12].tutorialPhasesList)
				{
					_go.SetActive(false);
				}

				foreach(GameObject _go in MainTutorialObjectsList[13].tutorialPhasesList)
				{
					_go.SetActive(true);
				}
				GoNextTutorialButton.interactable = false;

				// Invoke finds the method by its string name at run time, so this string must keep
				// matching hideLastMessage below. Group 13 disappears 6 seconds after step 18
				// runs.
				Invoke("hideLastMessage",6.0f);

				break;
		}

		// The counter is raised after the switch, so the second log line reports the step the next
		// call will run.
		tutorialPhaseCounter++;

		Debug.Log(">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>***************** TutorialController ******************** : "+message+ " tutorialPhaseCounter : "+ tutorialPhaseCounter);

	}


	/// <summary>
	/// Hides the final group shown by step 18. It runs through the delayed Invoke rather than
	/// through a counter step.
	/// </summary>
	void hideLastMessage()
	{
		foreach(GameObject _go in MainTutorialObjectsList[13].tutorialPhasesList)
		{
			_go.SetActive(false);
		}
	}


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
