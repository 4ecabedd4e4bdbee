/*
 * Drives the bounty-hunter panel for a hand, plus two small scene visuals.
 * showBountyHunterPrizePanel runs as a coroutine in two modes. When a player goes all-in, it adds
 * that player's reward to bountyHunterPrizeData.cumulatePrizeValue and records the seat. When the
 * hand ends, it compares the winners with the recorded seats, shows who survived, splits the
 * accumulated bounty among winners, and pays seat 2 through CoinsSystemScriptable and the
 * leaderboard controller. The all-in calls must come before the final call, because the final call
 * reads the lists and total they build. executeChangeEnvironment swaps the environment image, and
 * setImageAnim loads the dealer's animation frames.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine.Video;
using System;
using UnityEngine.UI;
using GallaDex.CardsUtility;
using GallaDex.CoinsSystem;

public partial class GameControllerInHandsScene : MonoBehaviour
{   
     /// <summary>
     /// Coroutine with two modes. With isFinalWon false, idx is the seat that just went all-in and
     /// winnerList is not read. With isFinalWon true, idx is not read and winnerList holds the
     /// winning seats. Seat 2 is treated as the local player throughout: it uses the stored
     /// PLAYER_NAME, the player avatar list and the local coin balance. Every other seat is treated
     /// as a bot. Nothing is shown when TennesseHandHelper.botsOnGameHand is null.
     /// </summary>
     public IEnumerator showBountyHunterPrizePanel(int idx, bool isFinalWon, List<int> winnerList)
    {
        if(TennesseHandHelper.botsOnGameHand != null)
        {
            if (isFinalWon)
            {
                // Four seat lists split the table for the final screen. outAndWinnerList holds
                // winners who had gone all-in. outAnd_NOT_WinnerList holds all-in players who
                // lost. just_WinnerList holds winners who never went all-in. just_OutPlayer holds
                // seats whose state is either out-for-coins value. Example: winners {2,3} and
                // all-in seats {3,0} give outAndWinner {3}, just_Winner {2} and outAnd_NOT_Winner
                // {0}.
                List<int> outAndWinnerList = new List<int>();
                List<int> outAnd_NOT_WinnerList = new List<int>();
                List<int> just_WinnerList = new List<int>();
                List<int> just_OutPlayer = new List<int>();
                for (int i = 0; i < playerDataController.allPlayersPlayerDataList.Count; i++)
                {                                  
                    // Counts seats by table state, not by the all-in record. The count of 3 or
                    // more is used later to skip waiting for the continue button.
                    if (playerDataController.allPlayersPlayerDataList[i].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoinsEndingHand || playerDataController.allPlayersPlayerDataList[i].playerStateOnTable == LocalGamePlayerDataController.PlayerStateOnTable.OutForCoins)
                    {
                        just_OutPlayer.Add(playerDataController.allPlayersPlayerDataList[i]._posOnTable);
                    }
                }
                // Each winner lands in exactly one of the two lists, decided by whether its seat
                // was recorded by an earlier all-in call.
                foreach (int idxx in winnerList)
                {
                    if (bountyHunterPrizeData.listOfPlayersGoneOutPosOnTable.Contains(idxx))
                    {
                        outAndWinnerList.Add(idxx);
                    }
                    else
                    {
                        just_WinnerList.Add(idxx);
                    }
                }
                // Every recorded all-in seat that is absent from winnerList is eliminated. If no
                // all-in player won, this list ends up equal to the whole recorded seat list.
                foreach (int idxx in bountyHunterPrizeData.listOfPlayersGoneOutPosOnTable)
                {

                    if (!winnerList.Contains(idxx))
                    {
                        outAnd_NOT_WinnerList.Add(idxx);
                    }
                }
                // Started without being awaited, so the report runs alongside the rest of the
                // coroutine and cannot delay the panel.
                StartCoroutine(BBCommonStaticFunctions.logDataOnWebserver("*****************--------FINAL---showBountyHunterPrizePanel--------<>>>>>  *********************" + " outAndWinnerList.Count : " + outAndWinnerList.Count + " outAnd_NOT_WinnerList : " + outAnd_NOT_WinnerList.Count + " just_WinnerList : " + just_WinnerList.Count + " just_OutPlayer : " + just_OutPlayer.Count));

                // First stage: at least one all-in player survived, so the "live to fight another
                // day" screen is shown before any bounty is shared. The flag is cleared here so
                // that a true value left over from an earlier wait cannot end the wait below at
                // once.
                if (outAndWinnerList.Count > 0)
                {
                    gotContinueFromBountyHunterPanel = false;
                    if (just_OutPlayer.Count < 3)
                        bountyHunterPrizeData.MainCanvas.SetActive(true);
                    else
                        bountyHunterPrizeData.MainCanvas.SetActive(true);

                    // The layout is picked by survivor count. Only 1, 2 or 3 survivors change the
                    // images and text. Any larger count keeps what the panel last held but still
                    // goes on to the wait and the bounty stage.
                    if (outAndWinnerList.Count == 1)
                    {
                        bountyHunterPrizeData.TextBotName.text = "";
                        // Seat 2 uses the local avatar index and stored name, and also prints the
                        // name on the poster. A bot seat takes the sprite already on its table
                        // avatar and clears the poster name.
                        if (outAndWinnerList[0] == 2)
                        {
                            bountyHunterPrizeData.botImage.sprite = dataContainerScriptable.PlayerAvatarList[TennesseHandHelper.playerAvatarIdx];
                            bountyHunterPrizeData.TextBotName.enabled = true;
                            bountyHunterPrizeData.TextBotName.text = PlayerPrefs.GetString("PLAYER_NAME");
                            bountyHunterPrizeData.TextBotNameOnPoster.text = PlayerPrefs.GetString("PLAYER_NAME");
                        }
                        else
                        {
                            bountyHunterPrizeData.botImage.sprite = playerDataController.allPlayersPlayerDataList[outAndWinnerList[0]].ImagePlayerAvatarDefault.sprite;
                            bountyHunterPrizeData.TextBotName.enabled = true;
                            bountyHunterPrizeData.TextBotName.text = playerDataController.allPlayersPlayerDataList[outAndWinnerList[0]]._name;
                            bountyHunterPrizeData.TextBotNameOnPoster.text = "";
                        }

                        bountyHunterPrizeData.botImage_1.gameObject.SetActive(false);
                        bountyHunterPrizeData.botImage_2.gameObject.SetActive(false);

                        bountyHunterPrizeData.TextTitleMessage.text = "CONGRATULATIONS, You Live to fight another Day!";
                        // With one survivor, the full accumulated bounty is shown as text. The
                        // two- and three-survivor layouts blank the prize text instead.
                        bountyHunterPrizeData.TextBotPrize.text = BBChipController.getCashValueFromFloatStatic(bountyHunterPrizeData.cumulatePrizeValue);
                        bountyHunterPrizeData.TextBotName.enabled = true;
                        bountyHunterPrizeData.TextTitle.text = "CONGRATULATIONS";
                    }
                    else if (outAndWinnerList.Count == 2)
                    {
                        bountyHunterPrizeData.TextBotName.text = "";
                        // Survivor i goes into image slot i: 0 is botImage and 1 is botImage_1.
                        // Names are appended one per line onto the text cleared just above, so the
                        // order matches winnerList.
                        for (int i = 0; i < outAndWinnerList.Count; i++)
                        {
                            Debug.Log(i + ")( " + outAndWinnerList[i] + ")-------------------<>>>>> outAndWinnerList : " + playerDataController.allPlayersPlayerDataList[outAndWinnerList[i]]._name);
                            if (outAndWinnerList[i] == 2)
                            {
                                if (i == 0)
                                    bountyHunterPrizeData.botImage.sprite = dataContainerScriptable.PlayerAvatarList[TennesseHandHelper.playerAvatarIdx];
                                else
                                    bountyHunterPrizeData.botImage_1.sprite = dataContainerScriptable.PlayerAvatarList[TennesseHandHelper.playerAvatarIdx];

                               bountyHunterPrizeData.TextBotName.enabled = true;
                               bountyHunterPrizeData.TextBotName.text += PlayerPrefs.GetString("PLAYER_NAME")+"\n";
                            }
                            else
                            {
                                if (i == 0)
                                    bountyHunterPrizeData.botImage.sprite = playerDataController.allPlayersPlayerDataList[outAndWinnerList[i]].ImagePlayerAvatarDefault.sprite;
                                else
                                    bountyHunterPrizeData.botImage_1.sprite = playerDataController.allPlayersPlayerDataList[outAndWinnerList[i]].ImagePlayerAvatarDefault.sprite;

                                bountyHunterPrizeData.TextBotName.enabled = true;
                                bountyHunterPrizeData.TextBotName.text += playerDataController.allPlayersPlayerDataList[outAndWinnerList[i]]._name+"\n";
                            }

                        }
                        bountyHunterPrizeData.botImage_1.gameObject.SetActive(true);
                        bountyHunterPrizeData.botImage_2.gameObject.SetActive(false);
                        bountyHunterPrizeData.TextTitleMessage.text = "CONGRATULATIONS, You Live to fight another Day!";
                        bountyHunterPrizeData.TextBotPrize.text = "";
                        bountyHunterPrizeData.TextBotName.enabled = true;
                       
                        bountyHunterPrizeData.TextTitle.text = "CONGRATULATIONS";
                    }
                    else if (outAndWinnerList.Count == 3)
                    {
                        bountyHunterPrizeData.TextBotName.text = "";
                        // Same scheme as the two-survivor case, extended to botImage_2 for the
                        // third slot. The switch on i is complete because the list has exactly
                        // three entries here.
                        for (int i = 0; i < outAndWinnerList.Count; i++)
                        {
                            Debug.Log(i + ")( " + outAndWinnerList[i] + ")-------------------<>>>>> outAndWinnerList : " + playerDataController.allPlayersPlayerDataList[outAndWinnerList[i]]._name);
                            if (outAndWinnerList[i] == 2)
                            {
                                switch (i)
                                {
                                    case 0:
                                        bountyHunterPrizeData.botImage.sprite = dataContainerScriptable.PlayerAvatarList[TennesseHandHelper.playerAvatarIdx];
                                        break;
                                    case 1:
                                        bountyHunterPrizeData.botImage_1.sprite = dataContainerScriptable.PlayerAvatarList[TennesseHandHelper.playerAvatarIdx];
                                        break;
                                    case 2:
                                        bountyHunterPrizeData.botImage_2.sprite = dataContainerScriptable.PlayerAvatarList[TennesseHandHelper.playerAvatarIdx];
                                        break;
                                }

                                bountyHunterPrizeData.TextBotName.enabled = true;
                                bountyHunterPrizeData.TextBotName.text += PlayerPrefs.GetString("PLAYER_NAME") + "\n";
                            }
                            else
                            {
                                switch (i)
                                {
                                    case 0:
                                        bountyHunterPrizeData.botImage.sprite = playerDataController.allPlayersPlayerDataList[outAndWinnerList[i]].ImagePlayerAvatarDefault.sprite;
                                        break;
                                    case 1:
                                        bountyHunterPrizeData.botImage_1.sprite = playerDataController.allPlayersPlayerDataList[outAndWinnerList[i]].ImagePlayerAvatarDefault.sprite;
                                        break;
                                    case 2:
                                        bountyHunterPrizeData.botImage_2.sprite = playerDataController.allPlayersPlayerDataList[outAndWinnerList[i]].ImagePlayerAvatarDefault.sprite;
                                        break;
                                }

                                bountyHunterPrizeData.TextBotName.enabled = true;
                                bountyHunterPrizeData.TextBotName.text += playerDataController.allPlayersPlayerDataList[outAndWinnerList[i]]._name + "\n";
                            }
                        }
                        bountyHunterPrizeData.botImage_1.gameObject.SetActive(true);
                        bountyHunterPrizeData.botImage_2.gameObject.SetActive(true);
                        bountyHunterPrizeData.TextTitleMessage.text = "CONGRATULATIONS, You Live to fight another Day!";
                        bountyHunterPrizeData.TextBotPrize.text = "";
                        bountyHunterPrizeData.TextBotName.enabled = true;

                        bountyHunterPrizeData.TextTitle.text = "CONGRATULATIONS";
                    }

                    // listOfPlayersGoneOut gets one entry per all-in call, so a count mismatch
                    // means some all-in player did not survive. The eliminated seats are then only
                    // written to the log.
                    if (outAndWinnerList.Count != bountyHunterPrizeData.listOfPlayersGoneOut.Count)
                    {
                        foreach (int idxx in outAnd_NOT_WinnerList)
                        {
                            Debug.Log("-------------------<>>>>> NOToutAndWinnerList : " + outAnd_NOT_WinnerList.Count +" : "+idxx);
                        }
                    }
                    // The coroutine pauses until gotContinueFromBountyHunterPanel turns true,
                    // checked once per frame. When three or more seats are out for coins, it moves
                    // straight on to the bounty stage without waiting.
                    if (just_OutPlayer.Count < 3)
                    {
                        yield return new WaitUntil(() =>
                        {
                            return gotContinueFromBountyHunterPanel;
                        });
                    }


                    // Second stage: the bounty is paid only when there are winners who were never
                    // all-in and at least one all-in player lost. Otherwise the coroutine ends
                    // here, which also skips the final log loops at the end of the method.
                    if (just_WinnerList.Count > 0)
                    {
                        if( outAnd_NOT_WinnerList.Count > 0)
                        { 
                            // The name text is rebuilt, but each pass overwrites botImage.sprite,
                            // so it ends with the last winner's avatar. botImage_1 and botImage_2
                            // are only shown or hidden below and keep whatever sprites the
                            // survivor screen put on them.
                            bountyHunterPrizeData.TextBotName.text = "";
                            for (int i = 0; i < just_WinnerList.Count; i++)
                            {
                                if (just_WinnerList[i] == 2)
                                {
                                    bountyHunterPrizeData.botImage.sprite = dataContainerScriptable.PlayerAvatarList[TennesseHandHelper.playerAvatarIdx];
                                    bountyHunterPrizeData.TextBotName.enabled = true;
                                    bountyHunterPrizeData.TextBotName.text += PlayerPrefs.GetString("PLAYER_NAME") + "\n";
                                }
                                else
                                {
                                    
                                    // Converts a seat to a bot index. Seats 0, 1, 3 and 4 map in
                                    // order to botsOnGameHand[0] through [3], so seat 3 uses
                                    // botsOnGameHand[2]. Any other seat leaves botIdx at 0.
                                    int botIdx = 0;
                                    switch (just_WinnerList[i])
                                    {
                                        case 0:
                                            botIdx = TennesseHandHelper.botsOnGameHand[0];
                                            break;
                                        case 1:
                                            botIdx = TennesseHandHelper.botsOnGameHand[1];
                                            break;
                                        case 3:
                                            botIdx = TennesseHandHelper.botsOnGameHand[2];
                                            break;
                                        case 4:
                                            botIdx = TennesseHandHelper.botsOnGameHand[3];
                                            break;
                                    }

                                    Debug.Log(just_WinnerList[i] + ")-------------------<>>>>> just_WinnerList botIdx : " + botIdx);
                                    foreach (int bidx in TennesseHandHelper.botsOnGameHand)
                                    {
                                        Debug.Log("-------------------<>>>>> TennesseHandHelper.botsOnGameHand : " + bidx);
                                    }
                                    // This branch uses the scriptable bot avatar picked by botIdx,
                                    // not the table avatar sprite that the survivor screen used.
                                    bountyHunterPrizeData.botImage.sprite = dataContainerScriptable.BotsAvatarList[botIdx];
                                    bountyHunterPrizeData.TextBotName.enabled = true;
                                    bountyHunterPrizeData.TextBotName.text += playerDataController.allPlayersPlayerDataList[just_WinnerList[i]]._name + "\n";
                                }

                            }

                            // The accumulated bounty is split evenly among the plain winners.
                            // Example: all-in rewards of 100 and 250 give 350, so two winners each
                            // get 175 and three get about 116.67. With more than three winners,
                            // prizeValue stays 0 and the images and prize text are not touched.
                            float prizeValue = 0f;
                            switch (just_WinnerList.Count)
                            {
                                case 1:
                                    bountyHunterPrizeData.botImage_1.gameObject.SetActive(false);
                                    bountyHunterPrizeData.botImage_2.gameObject.SetActive(false);
                                    bountyHunterPrizeData.TextBotPrize.enabled = true;
                                    bountyHunterPrizeData.TextBotPrize.text = BBChipController.getCashValueFromFloatStatic(bountyHunterPrizeData.cumulatePrizeValue);
                                    prizeValue = bountyHunterPrizeData.cumulatePrizeValue;
                                    break;
                                case 2:
                                    bountyHunterPrizeData.botImage_1.gameObject.SetActive(true);
                                    bountyHunterPrizeData.botImage_2.gameObject.SetActive(false);
                                    bountyHunterPrizeData.TextBotPrize.enabled = true;
                                    bountyHunterPrizeData.TextBotPrize.text = BBChipController.getCashValueFromFloatStatic(bountyHunterPrizeData.cumulatePrizeValue / 2f);
                                    prizeValue = bountyHunterPrizeData.cumulatePrizeValue / 2f;
                                 
                                    break;
                                case 3:
                                    bountyHunterPrizeData.botImage_1.gameObject.SetActive(true);
                                    bountyHunterPrizeData.botImage_2.gameObject.SetActive(true);
                                    bountyHunterPrizeData.TextBotPrize.enabled = true;
                                    bountyHunterPrizeData.TextBotPrize.text = BBChipController.getCashValueFromFloatStatic(bountyHunterPrizeData.cumulatePrizeValue / 3f);
                                    prizeValue = bountyHunterPrizeData.cumulatePrizeValue / 3f;
                                  
                                    break;
                            }

                            // Only seat 2 is credited here, and the two leaderboard coroutines run
                            // one after the other before the bot payout starts. The message
                            // carries the number of eliminated all-in players as its count.
                            if (just_WinnerList.Contains(2))
                            {
                                Debug.Log(bountyHunterPrizeData.cumulatePrizeValue + ")@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@>>> prizeValue : \n" + prizeValue);
                                CoinsSystemScriptable.static_giveCoinsToPlayer(prizeValue, variousUIComponents.TextPlayerTotalCoins);
                                yield return StartCoroutine(leaderBoardsController.gotHandEndsUpdateRankingHub(new LeaderBoardsController.LeaderBoardMessage[] { LeaderBoardsController.LeaderBoardMessage.TotalWinningBountyBonus }, prizeValue));
                                yield return StartCoroutine(leaderBoardsController.gotLeaderBoardMessageForWinner(LeaderBoardsController.LeaderBoardMessage.BountyHunter, 0f, LeaderBoardsController.TotWinningType._10_000, outAnd_NOT_WinnerList.Count));
                            }
                            bountyHunterPrizeData.TextTitleMessage.text = "CONGRATULATIONS,YOU win a BOUNTY BONUS";
                            // Not awaited: the bots' collect sequence runs beside whatever comes
                            // after this coroutine, using the same per-winner share.
                            StartCoroutine(executeCollectBountyBonusForBots(just_WinnerList, prizeValue));
                        }
                        else
                        {
                            // Reached when every all-in player survived, so no bounty changes
                            // hands and the survivor screen was the only panel.
                            yield break;
                        }
                    }
                    else
                    {
                        // Every winner had been all-in. No coins move, but seat 2 still gets the
                        // bounty-hunter leaderboard message when it is among them.
                        if (outAndWinnerList.Contains(2))
                        {
                            yield return StartCoroutine(leaderBoardsController.gotLeaderBoardMessageForWinner(LeaderBoardsController.LeaderBoardMessage.BountyHunter, 0f, LeaderBoardsController.TotWinningType._10_000, outAnd_NOT_WinnerList.Count));
                        }
                    }
                }
                else
                {
                    // No all-in player survived, so the winners take the whole pot. Only one to
                    // three winners are handled; any other count leaves the panel as it was shown
                    // last.
                    bountyHunterPrizeData.MainCanvas.SetActive(true);
                    // outAnd_NOT_WinnerList here holds every recorded all-in seat, so the count
                    // passed to the leaderboard is the full number of players eliminated this
                    // hand.
                    switch (winnerList.Count)
                    {
                        case 1:
                            bountyHunterPrizeData.botImage.sprite = playerDataController.allPlayersPlayerDataList[winnerList[0]].ImagePlayerAvatarDefault.sprite;
                            bountyHunterPrizeData.botImage_1.gameObject.SetActive(false);
                            bountyHunterPrizeData.botImage_2.gameObject.SetActive(false);
                            bountyHunterPrizeData.TextBotName.enabled = true;
                            bountyHunterPrizeData.TextBotName.text = playerDataController.allPlayersPlayerDataList[winnerList[0]]._name;
                            bountyHunterPrizeData.TextBotPrize.enabled = true;
                            bountyHunterPrizeData.TextBotPrize.text = BBChipController.getCashValueFromFloatStatic(bountyHunterPrizeData.cumulatePrizeValue);
                            bountyHunterPrizeData.TextTitleMessage.text = "CONGRATULATIONS,YOU win a BOUNTY BONUS";
                            // With a single winner, the human check uses the isHuman flag from
                            // player data rather than the seat number. A human winner's
                            // leaderboard updates are awaited. A bot winner only gets the delayed
                            // automated continue, scheduled 5 seconds out.
                            if (playerDataController.allPlayersPlayerDataList[winnerList[0]].isHuman)
                            {
                                // The winner's name is also copied into the child Text named
                                // TextHumanName under botImage.
                                bountyHunterPrizeData.botImage.transform.Find("TextHumanName").GetComponent<Text>().text = bountyHunterPrizeData.TextBotName.text;
                                CoinsSystemScriptable.static_giveCoinsToPlayer(bountyHunterPrizeData.cumulatePrizeValue, variousUIComponents.TextPlayerTotalCoins);
                                StartCoroutine(executeCollectBountyBonusForBots(winnerList, bountyHunterPrizeData.cumulatePrizeValue));

                                Debug.Log("%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%%5>>>>>>>>>>>>>>>>>>>>>>> : "+bountyHunterPrizeData.cumulatePrizeValue);
                                yield return StartCoroutine(leaderBoardsController.gotHandEndsUpdateRankingHub(new LeaderBoardsController.LeaderBoardMessage[] { LeaderBoardsController.LeaderBoardMessage.TotalWinningBountyBonus }, bountyHunterPrizeData.cumulatePrizeValue));
                                yield return StartCoroutine(leaderBoardsController.gotLeaderBoardMessageForWinner(LeaderBoardsController.LeaderBoardMessage.BountyHunter, 0f, LeaderBoardsController.TotWinningType._10_000, outAnd_NOT_WinnerList.Count));
                            }
                            else
                            {
                                StartCoroutine(executeCollectBountyBonusForBots(winnerList, bountyHunterPrizeData.cumulatePrizeValue));
                                Invoke("automateContinueForBountyHunter", 5f);
                            }
                            bountyHunterPrizeData.TextTitle.text = "CONGRATULATIONS";
                            break;
                        case 2:
                            bountyHunterPrizeData.botImage.sprite = playerDataController.allPlayersPlayerDataList[winnerList[0]].ImagePlayerAvatarDefault.sprite;
                            bountyHunterPrizeData.botImage_1.sprite = playerDataController.allPlayersPlayerDataList[winnerList[1]].ImagePlayerAvatarDefault.sprite;
                            bountyHunterPrizeData.botImage_1.gameObject.SetActive(true);
                            bountyHunterPrizeData.botImage_2.gameObject.SetActive(false);
                            bountyHunterPrizeData.TextBotName.enabled = true;
                            bountyHunterPrizeData.TextBotName.text = playerDataController.allPlayersPlayerDataList[winnerList[0]]._name + "\n" + playerDataController.allPlayersPlayerDataList[winnerList[1]]._name;
                            bountyHunterPrizeData.TextBotPrize.enabled = true;
                            bountyHunterPrizeData.TextBotPrize.text = BBChipController.getCashValueFromFloatStatic(bountyHunterPrizeData.cumulatePrizeValue / 2f);
                            bountyHunterPrizeData.TextTitleMessage.text = "CONGRATULATIONS,YOU win a BOUNTY BONUS";

                            // With two winners, seat 2 is credited half the bounty when present.
                            // The bots' collect sequence starts in every case with the same half
                            // share.
                            if ((winnerList[0] == 2 || winnerList[1] == 2))
                            {
                                if (winnerList[0] == 2)
                                {
                                    bountyHunterPrizeData.botImage.transform.Find("TextHumanName").GetComponent<Text>().text = playerDataController.allPlayersPlayerDataList[winnerList[0]]._name;
                                }
                                if(winnerList[1] == 2)
                                {
                                    bountyHunterPrizeData.botImage.transform.Find("TextHumanName").GetComponent<Text>().text = playerDataController.allPlayersPlayerDataList[winnerList[1]]._name;
                                }
                                // Example: a bounty of 300 credits 150 to the local player, and
                                // the same 150 is passed to the collect sequence.
                                CoinsSystemScriptable.static_giveCoinsToPlayer(bountyHunterPrizeData.cumulatePrizeValue/2f, variousUIComponents.TextPlayerTotalCoins);
                            }
                            StartCoroutine(executeCollectBountyBonusForBots(winnerList, bountyHunterPrizeData.cumulatePrizeValue/2f));
                            bountyHunterPrizeData.TextTitle.text = "CONGRATULATIONS"; 
                            break;
                        case 3:
                            bountyHunterPrizeData.botImage.sprite = playerDataController.allPlayersPlayerDataList[winnerList[0]].ImagePlayerAvatarDefault.sprite;
                            bountyHunterPrizeData.botImage_1.sprite = playerDataController.allPlayersPlayerDataList[winnerList[1]].ImagePlayerAvatarDefault.sprite;
                            bountyHunterPrizeData.botImage_2.sprite = playerDataController.allPlayersPlayerDataList[winnerList[2]].ImagePlayerAvatarDefault.sprite;
                            bountyHunterPrizeData.botImage_1.gameObject.SetActive(true);
                            bountyHunterPrizeData.botImage_2.gameObject.SetActive(true);
                            bountyHunterPrizeData.TextBotName.enabled = true;
                            bountyHunterPrizeData.TextBotName.text = playerDataController.allPlayersPlayerDataList[winnerList[0]]._name + "\n" + playerDataController.allPlayersPlayerDataList[winnerList[1]]._name + "\n" + playerDataController.allPlayersPlayerDataList[winnerList[2]]._name;
                            bountyHunterPrizeData.TextBotPrize.enabled = true;
                            bountyHunterPrizeData.TextBotPrize.text = BBChipController.getCashValueFromFloatStatic(bountyHunterPrizeData.cumulatePrizeValue / 3f);
                            bountyHunterPrizeData.TextTitleMessage.text = "CONGRATULATIONS,YOU win a BOUNTY BONUS";
                            // Seat 2's name is read straight from player data because Contains has
                            // already confirmed it is a winner.
                            if (winnerList.Contains(2))
                            {
                                bountyHunterPrizeData.botImage.transform.Find("TextHumanName").GetComponent<Text>().text = playerDataController.allPlayersPlayerDataList[2]._name;
                                CoinsSystemScriptable.static_giveCoinsToPlayer(bountyHunterPrizeData.cumulatePrizeValue / 3f, variousUIComponents.TextPlayerTotalCoins);
                            }
                            StartCoroutine(executeCollectBountyBonusForBots(winnerList, bountyHunterPrizeData.cumulatePrizeValue / 3f));
                            bountyHunterPrizeData.TextTitle.text = "CONGRATULATIONS";
                            break;
                    }
                }

            }
            else
            {
                // All-in announcement for a single seat. It grows the shared bounty and records
                // the seat so the final call can sort survivors from losers.
                Debug.Log("---------showBountyHunterPrizePanel----------<>>>>> isFinalWon : " + isFinalWon + " idx : " + idx);
                if (playerDataController.allPlayersPlayerDataList[idx].isHuman)
                {
                    soundController.playClip(soundController.genBip, true, true, BBSoundController.CustomAudioNames.OnAllInWarning);
                    bountyHunterPrizeData.currentBotPosOnTable = idx;
                    // The bounty accumulates across calls. Example: a player reward of 100
                    // followed by a bot reward of 250 leaves cumulatePrizeValue at 350 for the
                    // final split.
                    bountyHunterPrizeData.cumulatePrizeValue += dataContainerScriptable.PlayerPosterReward[TennesseHandHelper.playerAvatarIdx];

                    // The human branch adds the seat number to both lists. The bot branch adds the
                    // scriptable bot index to listOfPlayersGoneOut. Only
                    // listOfPlayersGoneOutPosOnTable is compared with winnerList, and both lists
                    // grow by one entry per call, so their counts stay equal.
                    bountyHunterPrizeData.listOfPlayersGoneOutPosOnTable.Add(idx);
                    bountyHunterPrizeData.listOfPlayersGoneOut.Add(idx);
                    bountyHunterPrizeData.MainCanvas.SetActive(true);
                    bountyHunterPrizeData.botImage_1.gameObject.SetActive(false);
                    bountyHunterPrizeData.botImage_2.gameObject.SetActive(false);
                    bountyHunterPrizeData.TextBotName.text = PlayerPrefs.GetString("PLAYER_NAME");
                    bountyHunterPrizeData.TextBotNameOnPoster.text = PlayerPrefs.GetString("PLAYER_NAME");
                    bountyHunterPrizeData.TextBotPrize.enabled = false;
                    bountyHunterPrizeData.TextTitleMessage.text = "you're All-In...\n Win this hand, or you’re Eliminated!";

                    bountyHunterPrizeData.botImage.sprite = dataContainerScriptable.PlayerAvatarList[TennesseHandHelper.playerAvatarIdx];


                    float localPlayerCoins = CoinsSystemScriptable.static_getPlayerCoins();
                    Debug.Log("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@---------showBountyHunterPrizePanel----------<>>>>> localPlayerCoins : " + localPlayerCoins+ " playerDataController.allPlayersPlayerDataList[2].coinsCurrent : "+ playerDataController.allPlayersPlayerDataList[2].coinsCurrent);
                    // The in-app coin canvas opens when the local balance is below the coins seat
                    // 2 currently has on the table.
                    if (localPlayerCoins < playerDataController.allPlayersPlayerDataList[2].coinsCurrent)
                    {
                        CanvasMainGetCoinsInApp.SetActive(true);
                    }

                    // Setting timeScale to 0 freezes scaled time, so WaitForSeconds, Invoke delays
                    // and scaled animations stop until timeScale is raised again. This branch does
                    // not wait for a continue and ends right after.
                    Time.timeScale = 0f;
                }
                else
                {
                    // Uses the same seat-to-bot mapping as the bounty stage: seats 0, 1, 3 and 4
                    // go to botsOnGameHand[0..3], and any other seat falls back to bot 0.
                    int botIdx = 0;
                    switch (idx)
                    {
                        case 0:
                            botIdx = TennesseHandHelper.botsOnGameHand[0];
                            break;
                        case 1:
                            botIdx = TennesseHandHelper.botsOnGameHand[1];
                            break;
                        case 3:
                            botIdx = TennesseHandHelper.botsOnGameHand[2];
                            break;
                        case 4:
                            botIdx = TennesseHandHelper.botsOnGameHand[3];
                            break;
                    }
                    foreach(int bidx in TennesseHandHelper.botsOnGameHand)
                    {
                        Debug.Log(botIdx+ ")>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>< : "+ bidx);
                    }
                    soundController.playClip(soundController.genBip, true, true, BBSoundController.CustomAudioNames.OnAllInWarning);
                    bountyHunterPrizeData.currentBotPosOnTable = idx;
                    bountyHunterPrizeData.currentBotIdxOnScriptable = botIdx;
                    // The reward, name and avatar all come from the scriptable lists at botIdx, so
                    // botIdx must be within each of them.
                    bountyHunterPrizeData.cumulatePrizeValue += dataContainerScriptable.BotsRewards[botIdx];
                    bountyHunterPrizeData.listOfPlayersGoneOut.Add(botIdx);
                    bountyHunterPrizeData.listOfPlayersGoneOutPosOnTable.Add(idx);
                    bountyHunterPrizeData.MainCanvas.SetActive(true);
                    bountyHunterPrizeData.botImage_1.gameObject.SetActive(false);
                    bountyHunterPrizeData.botImage_2.gameObject.SetActive(false);
                    bountyHunterPrizeData.TextBotName.text = dataContainerScriptable.BotsNames[botIdx];
                    bountyHunterPrizeData.TextBotNameOnPoster.text = "";
                    bountyHunterPrizeData.TextBotPrize.enabled = false;
                    bountyHunterPrizeData.TextTitleMessage.text = "you're All-In...\n Win this hand, or you’re Eliminated!";

                    bountyHunterPrizeData.botImage.sprite = dataContainerScriptable.BotsAvatarList[botIdx];
                    // Cleared before the 5-second automated continue is scheduled, so the wait
                    // below always lasts until a fresh continue or that scheduled call.
                    gotContinueFromBountyHunterPanel = false;
                    Invoke("automateContinueForBountyHunter", 5f);
                    yield return new WaitUntil(() =>
                    {
                        return gotContinueFromBountyHunterPanel;
                    });
                    // Drops the pending scheduled call in case the flag was set before it fired,
                    // so it cannot run later during a different wait.
                    CancelInvoke("automateContinueForBountyHunter");
                    // Plays the bounty sound only after the panel has been dismissed.
                    soundController.playClip(bountyHunterPrizeData.soundOnGetBounty, true, false, BBSoundController.CustomAudioNames.Bang);
                }
            }
        }
        else
        {
            // With no bot list, nothing is shown and no coins move. The situation is only logged,
            // locally and to the web server.
            Debug.Log("*****************--------FINAL---showBountyHunterPrizePanel--------<>>>>> TennesseHandHelper.botsOnGameHand != null *********************");
            StartCoroutine(BBCommonStaticFunctions.logDataOnWebserver("*****************--------FINAL---showBountyHunterPrizePanel--------<>>>>> TennesseHandHelper.botsOnGameHand != null *********************"));
        }
        // Final-call log of the winners and both all-in lists. It runs even when the bot list was
        // null, but not after the early end of the bounty stage.
        if (isFinalWon)
        {
            foreach (int winnerIdx in winnerList)
            {
                Debug.Log("--------FINAL---1--------<>>>>> botsOnGameHand winnerList : " + winnerIdx);
            }
            foreach (int losserIdx in bountyHunterPrizeData.listOfPlayersGoneOut)
            {
                Debug.Log("--------FINAL----2-------<>>>>> botsOnGameHand listOfPlayersGoneOut : " + losserIdx);
            }
            foreach (int losserIdx in bountyHunterPrizeData.listOfPlayersGoneOutPosOnTable)
            {
                Debug.Log("--------FINAL------3-----<>>>>> botsOnGameHand listOfPlayersGoneOutPosOnTable : " + losserIdx);
            }
        }
    }
    /// <summary>
    /// Two timed steps in scaled time. After 2 seconds the environment image switches to the hand
    /// image, and after 2 more seconds every object in toEnableList is activated. With timeScale at
    /// 0, neither step happens.
    /// </summary>
    IEnumerator executeChangeEnvironment()
    {
        yield return new WaitForSeconds(2f);

        transitionData.environmentImage.sprite = transitionData.handImage;

        yield return new WaitForSeconds(2f);

        foreach (GameObject go in transitionData.toEnableList)
        {
            go.SetActive(true);
        }

    }

    /// <summary>
    /// Loads the current dealer's frames into the dealer ImageAnimation. CURRENT_DEALER falls back
    /// to 0 when the key was never saved.
    /// </summary>
    private void setImageAnim()
    {

        ImageAnimation imageAnim = ImageAnimDealer.transform.GetComponent<ImageAnimation>();
        int currentDealer = PlayerPrefs.GetInt("CURRENT_DEALER");
        // The two frames go into the animation in reverse order: slot 0 gets frame 1 and slot 1
        // gets frame 0. The Image itself starts on frame 0. Both arrays need at least two entries.
        imageAnim.sprites[0] = dataContainerScriptable.dealersData[currentDealer].AnimImages[1];
        imageAnim.sprites[1] = dataContainerScriptable.dealersData[currentDealer].AnimImages[0];
        ImageAnimDealer.sprite = dataContainerScriptable.dealersData[currentDealer].AnimImages[0];

    }
}
