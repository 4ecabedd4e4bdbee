/*
 * A Unity component that carries inspector-set recording fields: a recordData switch, the scene's
 * GameControllerInHandsScene, the hand type, an int list inGameBots and a progressive value, plus
 * two record entry points.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameHandRecorder : MonoBehaviour
{
    public bool recordData;
    public GameControllerInHandsScene GameController;
    public TennesseHandHelper.GameHandType gameHandType;
    public List<int> inGameBots;
    public int progressive;


    // Start is called before the first frame update
    void Start()
    {
        
    }





    public void recordHandCards()
    {

    }

    /// <summary>
    /// Takes the river-or-other phase, the bot's seat index, and the raise percentage and bet
    /// response produced by LocalBotsAIHelper.
    /// </summary>
    public void recordBotBet( TennesseHandHelper.GameHandPhases phase,int botPosOnTable, LocalBotsAIHelper.BetResponseRaisePercentage raisePercentage, LocalBotsAIHelper.BetResponseValues betResponse)
    {

    }



}
