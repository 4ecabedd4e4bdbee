/*
 * Sets up a hand-playing scene and then assigns the bots' playing styles. Start resets the
 * countdown speed, shows the player's coins, music and screen layout, and loads daily-challenge or
 * free-play data. It then seeds tennesseHandHelper with the dealer, pot and last player, picks
 * difficulty and game type, fills the hand labels and marks the blind seats from
 * RoundSavedDataContainer. A new hand shows the start panel, while a continuing hand updates the
 * leaderboard and restarts play. After a two-second wait, bot styles come from either the shared
 * daily-challenge style or a random roll per player keyed on the difficulty Start already set.
 */
using GallaDex.CardsUtility;
using GallaDex.CoinsSystem;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameControllerInHandsScene : MonoBehaviour
{
    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine, so the later WaitForSeconds delays only the
    /// steps after it and does not block the frame. The order matters: gameHandDifficulty must be
    /// set before setBotsPlayingStyle reads it.
    /// </summary>
    IEnumerator Start()
    {
        // This is a static field, so it holds whatever was last assigned until this reset.
        GameHandMenOverBoard.contDownSpeed = 1f;
        // The coin total is read as a float and formatted by getCashValueFromFloatStatic before it
        // goes into the label.
        variousUIComponents.TextPlayerTotalCoins.text = BBChipController.getCashValueFromFloatStatic(CoinsSystemScriptable.static_getPlayerCoins());
        setMusicBackgoung();
        setScreenPositions();
        // In the test path, executeReproduceHand replays a hand and yield break ends Start, so no
        // mode data, blinds, leaderboard update or bot styles are set below.
        if (createCardsFortesting)
        {
            StartCoroutine(executeReproduceHand());
            yield break;
        }

        // The mode branch runs before any RoundSavedDataContainer values are read below; only the
        // dealer bubble text differs between the two modes.
        if (isDailyChallenge)
        {
            setdataForDalyChallenge();
            setDealerBouble(true, "Daily Challenge Game Hands!",true,false,true);
        }
        else
        {
            // Default for freeplay mode
            setdataForFreePlay();
            setDealerBouble(true, "Free Game Hands!",true,false,true);
        }

        // The under-the-gun seat starts at the saved dealer, which setLastPlayerBetValue receives
        // later. The pot starts at zero, matching the "0" pot label set below.
        tennesseHandHelper.currentUnderGun = RoundSavedDataContainer.currentDealer;
        tennesseHandHelper.currentBetOnTablePot = 0;
        tennesseHandHelper.setlastPlayerOnRound(RoundSavedDataContainer.currentLastPlayer, true);

        // The tutorial always plays Cowboy with _421, ignoring the shared static choices that
        // other modes copy.
        if (isTutoriaScene)
        {
            tennesseHandHelper.gameHandDifficulty = TennesseHandHelper.GameHandDifficulty.Cowboy;
            tennesseHandHelper.gameHandType = TennesseHandHelper.GameHandType._421;
        }
        else
        {
            tennesseHandHelper.gameHandDifficulty = TennesseHandHelper.SharedGameHandDifficulty;
            tennesseHandHelper.gameHandType = TennesseHandHelper.SharedGameHandType;
        }

        setStartingPlayersValue(
        PlayerPrefs.GetString("PLAYER_NAME"), 
        RoundSavedDataContainer.playersCoinsAtStart);
        // Each label shows the enum's ToString text, for example Cowboy and BLIND_BET, and the
        // last bet and pot show "0".
        setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.HandDifficulty, tennesseHandHelper.gameHandDifficulty.ToString());
        setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.GameType, tennesseHandHelper.gameHandType.ToString());
        tennesseHandHelper.gameHandPhases = TennesseHandHelper.GameHandPhases.BLIND_BET;
        setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.CurrentPhase, tennesseHandHelper.gameHandPhases.ToString());
        setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.LastBet, "0");
        setHandTextValuesCreate(AllGameHandTextComponent.ToSetComponent.OnTablePotBets, "0");


        // Each of the three saved blind seats gets its action label before
        // setHandPlayersBlindState marks all three together.
        setHandActionTextComponent(RoundSavedDataContainer.openingBlind,TennesseHandHelper.PlayersLastAction.OpeningBlind);
        setHandActionTextComponent(RoundSavedDataContainer.smallBlind,TennesseHandHelper.PlayersLastAction.SmallBlind);
        setHandActionTextComponent(RoundSavedDataContainer.bigBlind, TennesseHandHelper.PlayersLastAction.BigBlind);


        setHandPlayersBlindState(RoundSavedDataContainer.openingBlind, RoundSavedDataContainer.smallBlind, RoundSavedDataContainer.bigBlind);

        
        // Both branches count a played hand. Only a new hand shows the start panel and resets
        // savedWonPot to 0, while a continuing hand instead starts a ranking update that carries
        // the Percentage message.
        if (!isContinuingTheHand)
        {
            this.PanelStartGame.SetActive(true);
            LeaderBoardsController.updateHandPlayed();
            LeaderBoardsController.savedWonPot = 0f;
        }
        else
        {
            LeaderBoardsController.updateHandPlayed();
            StartCoroutine(leaderBoardsController.gotHandEndsUpdateRankingHub(new LeaderBoardsController.LeaderBoardMessage[] { LeaderBoardsController.LeaderBoardMessage.Percentage }));
        }

        // This coroutine is started and not awaited, so it runs alongside the two-second wait that
        // follows.
        StartCoroutine(setLastPlayerBetValue(true, tennesseHandHelper.currentUnderGun, true, false, 0f, false));
        yield return new WaitForSeconds(2f);
        // In a daily challenge, every player gets the single sharedBotsStyle, and TextBotType is
        // left unchanged. The tutorial and other modes both roll styles at random.
        if (isDailyChallenge)
        {
            for (int i = 0; i < playerDataController.allPlayersPlayerDataList.Count; i++)
            {
                playerDataController.allPlayersPlayerDataList[i].playingStyle = LocalBotsAIHelper.sharedBotsStyle;
            }

        }
        else if (isTutoriaScene)
        {
            StartCoroutine(setBotsPlayingStyle());
        }
        else
        {
            StartCoroutine(setBotsPlayingStyle());
        }

        // Only a continuing hand is started from here.
        if (isContinuingTheHand)
        {
            StartCoroutine(executeStartGameHand());
        }

    }

    /// <summary>
    /// For each entry in allPlayersPlayerDataList, this rolls 0, 1 or 2 and maps the roll through
    /// the current difficulty to a style and a one-letter label (T, B or A). Greenhorn gives TIGHT
    /// for every roll. Cowboy gives BLUFFER on 1 and TIGHT otherwise. Outlaw maps 0, 1 and 2 to
    /// AGRESSIVE, BLUFFER and TIGHT. Legend maps them to AGRESSIVE, BLUFFER and AGRESSIVE. For
    /// example, Outlaw with a roll of 1 gives BLUFFER and "B". A difficulty outside these four
    /// leaves the player's style and label unchanged.
    /// </summary>
    IEnumerator setBotsPlayingStyle()
    {
        for (int i = 0; i < playerDataController.allPlayersPlayerDataList.Count; i++)
        {
            // The int overload excludes its upper bound, so the roll is 0, 1 or 2.
            int _randStyleNew = UnityEngine.Random.Range(0, 3);
            
            switch(tennesseHandHelper.gameHandDifficulty)
            {
                case TennesseHandHelper.GameHandDifficulty.Greenhorn:
                    switch(_randStyleNew)
                    {
                        case 0:
                            playerDataController.allPlayersPlayerDataList[i].playingStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                            playerDataController.allPlayersPlayerDataList[i].TextBotType.text = "T";
                            break;
                        case 1:
                            playerDataController.allPlayersPlayerDataList[i].playingStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                            playerDataController.allPlayersPlayerDataList[i].TextBotType.text = "T";
                            break;
                        case 2:
                            playerDataController.allPlayersPlayerDataList[i].playingStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                            playerDataController.allPlayersPlayerDataList[i].TextBotType.text = "T";
                            break;

                        case 3:
                            playerDataController.allPlayersPlayerDataList[i].playingStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                            playerDataController.allPlayersPlayerDataList[i].TextBotType.text = "T";
                            break;
                    }
                    break; 
                    
                case TennesseHandHelper.GameHandDifficulty.Cowboy:
                    switch (_randStyleNew)
                    {
                        case 0:
                            playerDataController.allPlayersPlayerDataList[i].playingStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                            playerDataController.allPlayersPlayerDataList[i].TextBotType.text = "T";
                            break;
                        case 1:
                            playerDataController.allPlayersPlayerDataList[i].playingStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                            playerDataController.allPlayersPlayerDataList[i].TextBotType.text = "B";
                            break;
                        case 2:
                            playerDataController.allPlayersPlayerDataList[i].playingStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                            playerDataController.allPlayersPlayerDataList[i].TextBotType.text = "T";
                            break;
                        case 3:
                            playerDataController.allPlayersPlayerDataList[i].playingStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                            playerDataController.allPlayersPlayerDataList[i].TextBotType.text = "T";
                            break;
                    }


                    break;
                case TennesseHandHelper.GameHandDifficulty.Outlaw:
                    switch (_randStyleNew)
                    {
                        case 0:
                            playerDataController.allPlayersPlayerDataList[i].playingStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                            playerDataController.allPlayersPlayerDataList[i].TextBotType.text = "A";
                            break;
                        case 1:
                            playerDataController.allPlayersPlayerDataList[i].playingStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                            playerDataController.allPlayersPlayerDataList[i].TextBotType.text = "B";
                            break;
                        case 2:
                            playerDataController.allPlayersPlayerDataList[i].playingStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                            playerDataController.allPlayersPlayerDataList[i].TextBotType.text = "T";
                            break;

                        case 3:
                            playerDataController.allPlayersPlayerDataList[i].playingStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                            playerDataController.allPlayersPlayerDataList[i].TextBotType.text = "T";
                            break;
                    }
                    break;
                case TennesseHandHelper.GameHandDifficulty.Legend:
                    switch (_randStyleNew)
                    {
                        case 0:
                            playerDataController.allPlayersPlayerDataList[i].playingStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                            playerDataController.allPlayersPlayerDataList[i].TextBotType.text = "A";
                            break;
                        case 1:
                            playerDataController.allPlayersPlayerDataList[i].playingStyle = LocalBotsAIHelper.PLAYINGSTYLE.BLUFFER;
                            playerDataController.allPlayersPlayerDataList[i].TextBotType.text = "B";
                            break;
                        case 2:
                            playerDataController.allPlayersPlayerDataList[i].playingStyle = LocalBotsAIHelper.PLAYINGSTYLE.AGRESSIVE;
                            playerDataController.allPlayersPlayerDataList[i].TextBotType.text = "A";
                            break;
                        case 3:
                            playerDataController.allPlayersPlayerDataList[i].playingStyle = LocalBotsAIHelper.PLAYINGSTYLE.TIGHT;
                            playerDataController.allPlayersPlayerDataList[i].TextBotType.text = "T";
                            break;
                       
                    }

                    break;
            }

            // Each player waits a random 0 to 1 second plus one end-of-frame. Start does not wait
            // for this coroutine, so later players get their style some time after Start has
            // finished; with six players this can take up to about six seconds.
            yield return new WaitForSeconds(UnityEngine.Random.Range(00.0f, 1f));

            // The log shows the player index, the raw roll and the style that resulted.
            Debug.Log(i+")>>>>>>>>>>>>>>> ==================BOTS STYLE ==================" + ">>>>>>>>>>>>>>>>>>< : " + _randStyleNew+" : "+playerDataController.allPlayersPlayerDataList[i].playingStyle);

            yield return new WaitForEndOfFrame();
        }
    }
    /// <summary>
    /// Deactivating the GameObject hides the dealer's double-blinds bubble; nothing shown in this
    /// file calls it.
    /// </summary>
    void hideDoubleBlindsPanel()
    {
        variousUIComponents.ImageDealerBoubleDoubleBlinds.SetActive(false);
    }
    
}
