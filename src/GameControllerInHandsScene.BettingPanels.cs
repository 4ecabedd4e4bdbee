/*
 * Drives the two betting pop-ups of the hands scene. The normal-bet panel's buttons are shown,
 * labelled, enabled and coloured according to a betting mode and whether the acting player is
 * human. The blind-bet panel is shown or hidden, and its OK button is enabled only for a human.
 * The normal-bet method reads shared state from tennesseHandHelper, speedUpHandData,
 * getRaiseBasedOnPercentage and getRaiseMoltiplier, and writes to UI objects held in
 * bettingPanelsData, PanelMakeNormalBets and PanelMakeBlindBets. The caller decides the mode,
 * amounts and player before each call.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameControllerInHandsScene : MonoBehaviour
{

    /// <summary>
    /// With wantShow false the panel is hidden and the switch is skipped, but the interactable and
    /// colour block and the player-name label below still run. Those therefore always reflect the
    /// arguments of the latest call, whether or not the panel is visible.
    /// </summary>
    public void setPanelMakeNormalBets(bool wantShow, bool isHuman, TennesseHandHelper.ButtonsOnNormalBettingMode buttMode, float betValue, float raiseValue, float currentPlayerAlreadyBetted, string playerName)
    {

        // Each raise amount is what the player must add now: the amount needed to stay on the
        // table, plus the raise for that percentage, minus what this player has already bet. For
        // example, with currentToStayOnTable 50, a 100% raise of 20 and 30 already bet, score100
        // is 50 + 20 - 30 = 40. All five values are computed on every call, but only the two modes
        // that show raise buttons use them.
        float score100 = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._100)) - currentPlayerAlreadyBetted;
        float score80 = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._80)) - currentPlayerAlreadyBetted;
        float score60 = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._60)) - currentPlayerAlreadyBetted;
        float score40 = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._40)) - currentPlayerAlreadyBetted;
        float score20 = (tennesseHandHelper.currentToStayOnTable + getRaiseBasedOnPercentage(LocalBotsAIHelper.BetResponseRaisePercentage._20)) - currentPlayerAlreadyBetted;

        if (!wantShow)
        {
            PanelMakeNormalBets.SetActive(false);
        }
        else
        {
            // In super speed-up the panel is not activated, yet the switch below still configures
            // all its buttons and labels.
            if (speedUpHandData.isSuperSpeedUp == false)
                PanelMakeNormalBets.SetActive(true);

            // The mode decides whether BET and the raise buttons are visible; FOLD and SEE are
            // shown in all three cases. A mode value other than these three passes through the
            // switch without touching any button.
            switch (buttMode)
            {
                // BET is hidden while FOLD and all five raise buttons are shown, each labelled
                // with its computed amount formatted by getCashValueFromFloatStatic.
                case TennesseHandHelper.ButtonsOnNormalBettingMode.see_raise_fold:

                    bettingPanelsData.ButtonPopUpMakeNormalBetBET.gameObject.SetActive(false);
                    bettingPanelsData.ButtonPopUpMakeNormalBetFOLD.gameObject.SetActive(true);

                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_100.gameObject.SetActive(true);
                    // Find("Text") expects each raise button to have a child named Text that holds
                    // its label.
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_100.Find("Text").GetComponent<Text>().text = GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic(score100);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_80.gameObject.SetActive(true);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_80.Find("Text").GetComponent<Text>().text = GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic(score80);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_60.gameObject.SetActive(true);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_60.Find("Text").GetComponent<Text>().text = GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic(score60);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_40.gameObject.SetActive(true);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_40.Find("Text").GetComponent<Text>().text = GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic(score40);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_20.gameObject.SetActive(true);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_20.Find("Text").GetComponent<Text>().text = GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic(score20);

                    bettingPanelsData.ButtonPopUpMakeNormalBetSEE.gameObject.SetActive(true);
                    // A zero amount to call turns SEE into a Check button and blanks the caption
                    // beside it. Any other amount is printed on the button, with See as the
                    // caption. The test is exact float equality, so only a value of exactly 0
                    // gives Check.
                    if (betValue == 0)
                    {
                        bettingPanelsData.ButtonPopUpMakeNormalBetSEE.Find("Text").GetComponent<Text>().text = "Check";
                        bettingPanelsData.TextBetValue.text = "";
                    }
                    else
                    {
                        bettingPanelsData.ButtonPopUpMakeNormalBetSEE.Find("Text").GetComponent<Text>().text = GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic(betValue);
                        bettingPanelsData.TextBetValue.text = "See";
                    }

                    // The raise counter uses the singular only for exactly 1: 1 gives "1 Raise",
                    // while 0 or 3 give "0 Raises" and "3 Raises".
                    if (getRaiseMoltiplier() == 1)
                        bettingPanelsData.TextRaiseValue.text = getRaiseMoltiplier().ToString() + " Raise";
                    else
                        bettingPanelsData.TextRaiseValue.text = getRaiseMoltiplier().ToString() + " Raises";

                    break;

                // This mode shows the BET button, fold, the five raise buttons and see/check.
                case TennesseHandHelper.ButtonsOnNormalBettingMode.see_bet_fold:

                    bettingPanelsData.ButtonPopUpMakeNormalBetBET.gameObject.SetActive(true);
                    bettingPanelsData.ButtonPopUpMakeNormalBetFOLD.gameObject.SetActive(true);

                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_100.gameObject.SetActive(true);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_100.Find("Text").GetComponent<Text>().text = GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic(score100);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_80.gameObject.SetActive(true);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_80.Find("Text").GetComponent<Text>().text = GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic(score80);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_60.gameObject.SetActive(true);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_60.Find("Text").GetComponent<Text>().text = GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic(score60);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_40.gameObject.SetActive(true);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_40.Find("Text").GetComponent<Text>().text = GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic(score40);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_20.gameObject.SetActive(true);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_20.Find("Text").GetComponent<Text>().text = GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic(score20);

                    bettingPanelsData.ButtonPopUpMakeNormalBetSEE.gameObject.SetActive(true);
                    // Same Check or See labelling as in the raise mode above.
                    if (betValue == 0)
                    {
                        bettingPanelsData.ButtonPopUpMakeNormalBetSEE.Find("Text").GetComponent<Text>().text = "Check";
                        bettingPanelsData.TextBetValue.text = "";
                    }
                    else
                    {
                        bettingPanelsData.ButtonPopUpMakeNormalBetSEE.Find("Text").GetComponent<Text>().text = GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic(betValue);
                        bettingPanelsData.TextBetValue.text = "See";
                    }

                    if (getRaiseMoltiplier() == 1)
                        bettingPanelsData.TextRaiseValue.text = getRaiseMoltiplier().ToString() + " Raise";
                    else
                        bettingPanelsData.TextRaiseValue.text = getRaiseMoltiplier().ToString() + " Raises";

                    break;

                // BET and every raise button are hidden, leaving only FOLD and SEE. The raise
                // counter text below is still refreshed, even though no raise button is visible.
                case TennesseHandHelper.ButtonsOnNormalBettingMode.see_fold:

                    bettingPanelsData.ButtonPopUpMakeNormalBetBET.gameObject.SetActive(false);
                    bettingPanelsData.ButtonPopUpMakeNormalBetFOLD.gameObject.SetActive(true);

                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_100.gameObject.SetActive(false);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_80.gameObject.SetActive(false);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_60.gameObject.SetActive(false);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_40.gameObject.SetActive(false);
                    bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_20.gameObject.SetActive(false);

                    bettingPanelsData.ButtonPopUpMakeNormalBetSEE.gameObject.SetActive(true);
                    if (betValue == 0)
                    {
                        bettingPanelsData.ButtonPopUpMakeNormalBetSEE.Find("Text").GetComponent<Text>().text = "Check";
                        bettingPanelsData.TextBetValue.text = "";
                    }
                    else
                    {
                        bettingPanelsData.ButtonPopUpMakeNormalBetSEE.Find("Text").GetComponent<Text>().text = GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic(betValue);
                        bettingPanelsData.TextBetValue.text = "See";
                    }


                    if (getRaiseMoltiplier() == 1)
                        bettingPanelsData.TextRaiseValue.text = getRaiseMoltiplier().ToString() + " Raise";
                    else
                        bettingPanelsData.TextRaiseValue.text = getRaiseMoltiplier().ToString() + " Raises";
                    break;
            } // end switch
        }

        // For a human, all eight buttons are made interactable, with BET and SEE text in red and
        // the rest in white. This covers buttons the current mode has hidden as well.
        if (isHuman)
        {
            // The tutorial and normal branches set identical button states; the tutorial branch
            // only adds a console log.
            if (isTutoriaScene == true)
            {
                Debug.Log(isTutoriaScene + ")<isTutoriaScene <<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<=============***************============== setPanelMakeNormalBets ==========********************=================");
                bettingPanelsData.ButtonPopUpMakeNormalBetBET.GetComponent<Button>().interactable = true;
                bettingPanelsData.ButtonPopUpMakeNormalBetFOLD.GetComponent<Button>().interactable = true;
                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_100.GetComponent<Button>().interactable = true;
                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_80.GetComponent<Button>().interactable = true;
                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_60.GetComponent<Button>().interactable = true;
                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_40.GetComponent<Button>().interactable = true;
                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_20.GetComponent<Button>().interactable = true;
                bettingPanelsData.ButtonPopUpMakeNormalBetSEE.gameObject.GetComponent<Button>().interactable = true;

                bettingPanelsData.ButtonPopUpMakeNormalBetBET.GetComponentInChildren<Text>().color = Color.red;
                bettingPanelsData.ButtonPopUpMakeNormalBetFOLD.GetComponentInChildren<Text>().color = Color.white;

                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_100.GetComponentInChildren<Text>().color = Color.white;
                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_80.GetComponentInChildren<Text>().color = Color.white;
                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_60.GetComponentInChildren<Text>().color = Color.white;
                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_40.GetComponentInChildren<Text>().color = Color.white;
                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_20.GetComponentInChildren<Text>().color = Color.white;

                bettingPanelsData.ButtonPopUpMakeNormalBetSEE.gameObject.GetComponentInChildren<Text>().color = Color.red;
            }
            else
            {
                bettingPanelsData.ButtonPopUpMakeNormalBetBET.GetComponent<Button>().interactable = true;
                bettingPanelsData.ButtonPopUpMakeNormalBetFOLD.GetComponent<Button>().interactable = true;
                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_100.GetComponent<Button>().interactable = true;
                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_80.GetComponent<Button>().interactable = true;
                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_60.GetComponent<Button>().interactable = true;
                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_40.GetComponent<Button>().interactable = true;
                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_20.GetComponent<Button>().interactable = true;
                bettingPanelsData.ButtonPopUpMakeNormalBetSEE.gameObject.GetComponent<Button>().interactable = true;

                bettingPanelsData.ButtonPopUpMakeNormalBetBET.GetComponentInChildren<Text>().color = Color.red;
                bettingPanelsData.ButtonPopUpMakeNormalBetFOLD.GetComponentInChildren<Text>().color = Color.white;

                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_100.GetComponentInChildren<Text>().color = Color.white;
                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_80.GetComponentInChildren<Text>().color = Color.white;
                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_60.GetComponentInChildren<Text>().color = Color.white;
                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_40.GetComponentInChildren<Text>().color = Color.white;
                bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_20.GetComponentInChildren<Text>().color = Color.white;

                bettingPanelsData.ButtonPopUpMakeNormalBetSEE.gameObject.GetComponentInChildren<Text>().color = Color.red;
            }
        }
        else
        {
            // For a bot, all eight buttons are disabled and their text turned black. The panel can
            // then show the bot's turn while ignoring clicks.
            bettingPanelsData.ButtonPopUpMakeNormalBetBET.GetComponent<Button>().interactable = false;
            bettingPanelsData.ButtonPopUpMakeNormalBetFOLD.GetComponent<Button>().interactable = false;
            bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_100.GetComponent<Button>().interactable = false;
            bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_80.GetComponent<Button>().interactable = false;
            bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_60.GetComponent<Button>().interactable = false;
            bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_40.GetComponent<Button>().interactable = false;
            bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_20.GetComponent<Button>().interactable = false;
            bettingPanelsData.ButtonPopUpMakeNormalBetSEE.gameObject.GetComponent<Button>().interactable = false;

            bettingPanelsData.ButtonPopUpMakeNormalBetBET.GetComponentInChildren<Text>().color = Color.black;
            bettingPanelsData.ButtonPopUpMakeNormalBetFOLD.GetComponentInChildren<Text>().color = Color.black;

            bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_100.GetComponentInChildren<Text>().color = Color.black;
            bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_80.GetComponentInChildren<Text>().color = Color.black;
            bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_60.GetComponentInChildren<Text>().color = Color.black;
            bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_40.GetComponentInChildren<Text>().color = Color.black;
            bettingPanelsData.ButtonPopUpMakeNormalBetRAISE_20.GetComponentInChildren<Text>().color = Color.black;

            bettingPanelsData.ButtonPopUpMakeNormalBetSEE.gameObject.GetComponentInChildren<Text>().color = Color.black;
        }

        // The name label is looked up by the child name TextPlayerName on every call. If that
        // child is missing, Transform.Find returns null and the GetComponent call throws.
        PanelMakeNormalBets.transform.Find("TextPlayerName").GetComponent<Text>().text = playerName;
    }

    /// <summary>
    /// Hiding returns immediately, so the OK button keeps whatever interactable state the last
    /// showing call gave it.
    /// </summary>
    void setPanelMakeBlindBets(bool showOpenClosedChoice, bool isHuman, bool wantShow)
    {
        if (wantShow == false)
        {
            PanelMakeBlindBets.SetActive(false);

            return;
        }

        PanelMakeBlindBets.SetActive(true);

        // Only a human can press OK; for a bot the panel is visible but the button is disabled.
        // The button is found by its child name on each call, so it must keep the name
        // ButtonPopUpMakeBlindBetOk in the scene.
        if (isHuman)
        {
            PanelMakeBlindBets.transform.Find("ButtonPopUpMakeBlindBetOk").GetComponent<Button>().interactable = true;

        }
        else
        {
            PanelMakeBlindBets.transform.Find("ButtonPopUpMakeBlindBetOk").GetComponent<Button>().interactable = false;
        }
    }
}
