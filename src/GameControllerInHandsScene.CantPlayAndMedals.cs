/*
 * Ends a hand when only one player is left and runs the end-of-game medal sequence.
 * executeCantPlayeGameHand picks the remaining player as winner, shows their showdown panel, pays
 * them the table pot, reports the win to events and the leaderboard, sets up the daily-challenge
 * button, may open the bounty panel, and finally calls saveEndRoundData. getMedalsWinner ranks
 * players by coins through getMedalsWinnerDetail and shows the top two on the super-bonus canvas.
 * It saves medal rewards only when position 2 is gold or silver. Both methods index
 * playerDataController.allPlayersPlayerDataList by each player's _posOnTable and share the
 * bountyHunterPrizeData and variousUIComponents objects.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using GallaDex.CardsUtility;
using System.Linq;

public partial class GameControllerInHandsScene : MonoBehaviour
{
    /// <summary>
    /// Coroutine. When savedEndData is already true it stops before touching the UI, the coins or
    /// the saved data.
    /// </summary>
    public IEnumerator executeCantPlayeGameHand()
    {
        if (savedEndData)
            yield break;

        Debug.Log("====================================== NOT ENOUGH PLAYERS ===============================0 curr underGun : " + tennesseHandHelper.currentUnderGun);

        // Set before any UI work, so the hand counts as stopped while the winner panels are still
        // being filled in.
        gameHandStopped = true;


        PanelRoundEnds.SetActive(true);


        // The pot is read once here. The same value is shown on the panel and paid out, and it may
        // be reduced below for a winner in debt.
        float currentBetChip = tennesseHandHelper.currentBetOnTablePot;
        // The first player still in the hand (InGame or OutForCoinsEndingHand) is the winner;
        // Find returns null when nobody is in either state.
        LocalGamePlayerDataController.AllPlayersPlayerData winner = playerDataController.allPlayersPlayerDataList.Find(item => item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.InGame || item.playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand);

        // If no player is InGame or OutForCoinsEndingHand, the player at list index
        // currentUnderGun becomes the winner instead.
        if(winner == null)
        {
            winner = playerDataController.allPlayersPlayerDataList[tennesseHandHelper.currentUnderGun];
            StartCoroutine(BBCommonStaticFunctions.logDataOnWebserver("= NOT ENOUGH PLAYERS = executeCantPlayeGameHand >>> winner == NULL : " + tennesseHandHelper.currentUnderGun.ToString()));
        }
        else
        {
            StartCoroutine(BBCommonStaticFunctions.logDataOnWebserver("= NOT ENOUGH PLAYERS = executeCantPlayeGameHand >>> winner NOT NULL : " + winner._posOnTable.ToString()));
        }
        PanelRoundEnds.transform.Find("TextInfo").GetComponent<Text>().text = "Just One Player In Game On Table, The Winner : " + winner._name;


        // Stores the winner's seat in a static field.
        GameHandShowDown.lastWinnerIdx = winner._posOnTable;

        // The showdown panel is reused to show the win: the position badge is hidden, and the
        // winner, points and pot images blink.
        playerDataController.allPlayersPlayerDataList[winner._posOnTable].ShowDownPanel.gameObject.SetActive(true);


        playerDataController.allPlayersPlayerDataList[winner._posOnTable].ShowDownPanel.Find("ImagePosition").GetComponent<Image>().enabled = false;
        playerDataController.allPlayersPlayerDataList[winner._posOnTable].ShowDownPanel.Find("ImagePosition/Text").GetComponent<Text>().enabled = false;
        playerDataController.allPlayersPlayerDataList[winner._posOnTable].ShowDownPanel.Find("ImagePosition").GetComponent<BlinkImage>().enabled = false;
        playerDataController.allPlayersPlayerDataList[winner._posOnTable].ShowDownPanel.Find("ImageWinner").GetComponent<BlinkImage>().setBlink(true, false);
        playerDataController.allPlayersPlayerDataList[winner._posOnTable].ShowDownPanel.Find("ImageResultPoints/Image").GetComponent<BlinkImage>().setBlink(true, false);
        playerDataController.allPlayersPlayerDataList[winner._posOnTable].ShowDownPanel.Find("ImageResultPotGet/Image").GetComponent<BlinkImage>().setBlink(true, false);
        playerDataController.allPlayersPlayerDataList[winner._posOnTable].ShowDownPanel.Find("ImageResultPotGet/Text").GetComponent<Text>().text = BBChipController.getCashValueFromFloatStatic(currentBetChip);
        // No hand is shown in this kind of win, so the rank image is set to the placeholder
        // sprite.
        playerDataController.allPlayersPlayerDataList[winner._posOnTable].ShowDownPanel.Find("ImageResultPoints/ImageRank").GetComponent<Image>().sprite = variousUIComponents.nullImageForHandrank;

        // For a winner with negative coins, the full pot is still added to their balance, but the
        // amount reported afterwards is net of the debt. Example: coinsCurrent -200 and pot 1000
        // give temp 1000, currentBetChip 800 and coinsCurrent 800.
        if (playerDataController.allPlayersPlayerDataList[winner._posOnTable].coinsCurrent < 0)
        {
            float temp = currentBetChip;
            currentBetChip = currentBetChip - Mathf.Abs(playerDataController.allPlayersPlayerDataList[winner._posOnTable].coinsCurrent);
            playerDataController.allPlayersPlayerDataList[winner._posOnTable].coinsCurrent += temp;
        }
        else
        {
            // A winner with zero or positive coins receives the whole pot, and the full pot is
            // reported.
            playerDataController.allPlayersPlayerDataList[winner._posOnTable].coinsCurrent += currentBetChip;
        }

        if (playerDataController.allPlayersPlayerDataList[winner._posOnTable].isHuman)
        {
            if (!isTutoriaScene)
            {
                // The event payload is a single string of key=value pairs separated by '#'. It
                // carries the net amount in currentBetChip.
                EventManager.triggerEvent("GotPlayerHasReceiverChips", "playerIdx=" + winner._posOnTable + "#playerTotalChipsValue=" + currentBetChip + "#GameObjectFrom=" + gameObject.name + "#isDailyChallenge=" + isDailyChallenge + "#totWinningType=" + TennesseHandHelper.totWinningType);
            }

            if (!isDailyChallenge && leaderBoardsController != null)
            {
                // Starts as _10_000. The switch copies only the three larger tiers, so _10_000 and
                // any other value leave it at _10_000.
                LeaderBoardsController.TotWinningType totWinningTypeLocal = LeaderBoardsController.TotWinningType._10_000;



                switch (TennesseHandHelper.totWinningType)
                {
                    case LeaderBoardsController.TotWinningType._100_000:
                        totWinningTypeLocal = LeaderBoardsController.TotWinningType._100_000;
                        break;
                    case LeaderBoardsController.TotWinningType._1_000_000_000:
                        totWinningTypeLocal = LeaderBoardsController.TotWinningType._1_000_000_000;
                        break;
                    case LeaderBoardsController.TotWinningType._10_000_000_000:
                        totWinningTypeLocal = LeaderBoardsController.TotWinningType._10_000_000_000;
                        break;
                    case LeaderBoardsController.TotWinningType._10_000:
                        break;
                    default:
                        break;
                }


                // Reports the same net amount that was sent in the event.
                StartCoroutine(leaderBoardsController.gotLeaderBoardMessageForWinner(LeaderBoardsController.LeaderBoardMessage.TotalWinning, currentBetChip, totWinningTypeLocal, 0));
            }
        }


        if (isDailyChallenge)
        {
            // In the last daily-challenge round the replay button is hidden. Otherwise its label
            // shows the next round number.
            if (RoundSavedDataContainer.currentRound == RoundSavedDataContainer.maxDailyChallengeHands)
            {
                PanelRoundEnds.transform.Find("ButtonPopUpGameOverAgain").gameObject.SetActive(false);
            }
            else
            {
                PanelRoundEnds.transform.Find("ButtonPopUpGameOverAgain/Text").GetComponent<Text>().text = "Next Round : " + (RoundSavedDataContainer.currentRound + 1);
            }
        }


        // The bounty panel opens only if at least one player has gone out. It gets a list holding
        // just this winner's seat and -1 as its first argument.
        if (bountyHunterPrizeData.listOfPlayersGoneOut.Count > 0)
        {

            List<int> winnersForBountyHunter = new List<int>();
            winnersForBountyHunter.Add(winner._posOnTable);

            StartCoroutine(showBountyHunterPrizePanel(-1, true, winnersForBountyHunter));

        }

        // Saving comes last, after the coins and all panels are updated.
        saveEndRoundData("executeCantPlayeGameHand");


    }


    /// <summary>
    /// Sorts a copy of the player list by coinsCurrent, highest first, and returns the seats of the
    /// top two as {gold, silver}. OrderByDescending is stable, so tied players keep their list
    /// order, and the original list is not reordered. With fewer than two players the second index
    /// throws.
    /// </summary>
    private int[] getMedalsWinnerDetail()
    {
        int[] retPos = new int[] { -1, -1 };
        List<LocalGamePlayerDataController.AllPlayersPlayerData> soretedPlayerBySocre = playerDataController.allPlayersPlayerDataList;
        soretedPlayerBySocre = soretedPlayerBySocre.OrderByDescending(item => item.coinsCurrent).ToList();

        retPos[0] = soretedPlayerBySocre[0]._posOnTable;
        retPos[1] = soretedPlayerBySocre[1]._posOnTable;

        return retPos;
    }


    private IEnumerator getMedalsWinner()
    {


        // All three game-over buttons stay hidden while the sequence runs. At the end only the
        // lobby button comes back.
        variousUIComponents.ButtonPopUpGameOverLobby.SetActive(false);
        variousUIComponents.ButtonPopUpGameOverAgain.SetActive(false);
        variousUIComponents.ButtonPopUpGameOverGetMedals.SetActive(false);


        int[] arrayWinners = getMedalsWinnerDetail();


        // The canvas is activated with its Canvas component disabled and only becomes visible
        // after the six-second wait.
        bountyHunterPrizeData.CanvasGotSuperBonus.SetActive(true);
        bountyHunterPrizeData.CanvasGotSuperBonus.GetComponent<Canvas>().enabled = false;

        yield return new WaitForSeconds(6);
        bountyHunterPrizeData.CanvasGotSuperBonus.GetComponent<Canvas>().enabled = true;



        // Avatars are looked up by seat from getMedalsWinnerDetail, which works because the list
        // is indexed by _posOnTable.
        bountyHunterPrizeData.CanvasGotSuperBonus.transform.Find("PanelGotBotOutOfGame/ImageGoldWinner").GetComponent<Image>().sprite = playerDataController.allPlayersPlayerDataList[arrayWinners[0]].ImagePlayerAvatarDefault.sprite;
        bountyHunterPrizeData.CanvasGotSuperBonus.transform.Find("PanelGotBotOutOfGame/ImageSilverWinner").GetComponent<Image>().sprite = playerDataController.allPlayersPlayerDataList[arrayWinners[1]].ImagePlayerAvatarDefault.sprite;


        // A name label is written only for position 2. Other winners show just their avatar.
        if (arrayWinners[0] == 2)
        {
            bountyHunterPrizeData.CanvasGotSuperBonus.transform.Find("PanelGotBotOutOfGame/ImageGoldWinner/Text").GetComponent<Text>().text = playerDataController.allPlayersPlayerDataList[arrayWinners[0]]._name;
        }
        if (arrayWinners[1] == 2)
        {
            bountyHunterPrizeData.CanvasGotSuperBonus.transform.Find("PanelGotBotOutOfGame/ImageSilverWinner/Text").GetComponent<Text>().text = playerDataController.allPlayersPlayerDataList[arrayWinners[1]]._name;
        }

        Sprite currentSpriteHandType = null;

        // Maps each of the seven hand types to entries 0–6 of medalsToHandType. Any other type
        // leaves the sprite null.
        switch (tennesseHandHelper.gameHandType)
        {
            case TennesseHandHelper.GameHandType._123:
                currentSpriteHandType = bountyHunterPrizeData.medalsToHandType[0];
                break;
            case TennesseHandHelper.GameHandType._124:
                currentSpriteHandType = bountyHunterPrizeData.medalsToHandType[1];
                break;
            case TennesseHandHelper.GameHandType._222:
                currentSpriteHandType = bountyHunterPrizeData.medalsToHandType[2];
                break;
            case TennesseHandHelper.GameHandType._223:
                currentSpriteHandType = bountyHunterPrizeData.medalsToHandType[3];
                break;
            case TennesseHandHelper.GameHandType._321:
                currentSpriteHandType = bountyHunterPrizeData.medalsToHandType[4];
                break;
            case TennesseHandHelper.GameHandType._322:
                currentSpriteHandType = bountyHunterPrizeData.medalsToHandType[5];
                break;
            case TennesseHandHelper.GameHandType._421:
                currentSpriteHandType = bountyHunterPrizeData.medalsToHandType[6];
                break;
        }


        bountyHunterPrizeData.CanvasGotSuperBonus.transform.Find("PanelGotBotOutOfGame/ImageGameType").GetComponent<Image>().sprite = currentSpriteHandType;

        // When isSkillZGame is true, no rewards are saved and nothing is logged.
        if (!isSkillZGame)
        {
            if (arrayWinners[0] == 2 || arrayWinners[1] == 2)
            {
                if (arrayWinners[0] == 2)
                {
                    // Saves with (1, -1) for gold and (-1, 1) for silver. Each call is awaited, so
                    // the static unlock flags read next reflect that save.
                    yield return StartCoroutine(leaderBoardsController.saveMedalsRewards(1, -1));

                    // The unlock images copy the static flags. If position 2 could somehow hold
                    // both places, the silver save's flags would win.
                    if (LeaderBoardsController.showUnlockLegend)
                    {
                        bountyHunterPrizeData.ImageUnLockLegend.enabled = true;
                    }
                    else
                    {
                        bountyHunterPrizeData.ImageUnLockLegend.enabled = false;
                    }

                    if (LeaderBoardsController.showUnlockOutOfLow)
                    {
                        bountyHunterPrizeData.ImageUnLockOutLow.enabled = true;
                    }
                    else
                    {
                        bountyHunterPrizeData.ImageUnLockOutLow.enabled = false;
                    }
                }
                if (arrayWinners[1] == 2)
                {
                    yield return StartCoroutine(leaderBoardsController.saveMedalsRewards(-1, 1));

                    if (LeaderBoardsController.showUnlockLegend)
                    {
                        bountyHunterPrizeData.ImageUnLockLegend.enabled = true;
                    }
                    else
                    {
                        bountyHunterPrizeData.ImageUnLockLegend.enabled = false;
                    }

                    if (LeaderBoardsController.showUnlockOutOfLow)
                    {
                        bountyHunterPrizeData.ImageUnLockOutLow.enabled = true;
                    }
                    else
                    {
                        bountyHunterPrizeData.ImageUnLockOutLow.enabled = false;
                    }

                }

                // Logs the super-bonus flag and both winning seats for the run that saved rewards.
                var s = bountyHunterPrizeData.gotSuperBonus.ToString() + ")<- gotSuperBonus - executeCollectBountyBonusForBots-> GOLD = " + arrayWinners[0].ToString() + "-SILVER = " + arrayWinners[1].ToString();
                StartCoroutine(BBCommonStaticFunctions.logDataOnWebserver(s));
            }

        }

        // Only the lobby button is enabled to leave the end screen.
        variousUIComponents.ButtonPopUpGameOverLobby.SetActive(true);
        variousUIComponents.ButtonPopUpGameOverAgain.SetActive(false);
        variousUIComponents.ButtonPopUpGameOverGetMedals.SetActive(false);
    }

}
