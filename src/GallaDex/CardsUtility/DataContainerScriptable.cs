using System.Collections.Generic;
using UnityEngine;

namespace GallaDex.CardsUtility
{
    public class DataContainerScriptable : ScriptableObject
    {
        /// <summary>
        /// Game Mode Data
        /// </summary>
        public List<GamesTypeModeData> gamesTypeModeData;

        /// <summary>
        /// Game Bots Data
        /// </summary>
        public List<Sprite> BotsAvatarList;
        /// <summary>
        /// BotsNames and BotsRewards sit beside BotsAvatarList as separate lists, so index i of
        /// each list describes the same bot only while all three are kept the same length and
        /// order.
        /// </summary>
        public List<string> BotsNames;
        public List<float> BotsRewards;

        /// <summary>
        /// Player Roles : Dealer, Small Blind, Big Blind
        /// </summary>
        public List<DealersData> dealersData = new List<DealersData>();
        

        /// <summary>
        /// Select Player Avatar
        /// </summary>
        public List<Sprite> PlayerAvatarList;

        /// <summary>
        /// Reward Extra Coins to Player if Reached Combination
        /// </summary>
        public List<float> PlayerPosterReward;

        /// <summary>
        /// Serializable so the sprite lists can be edited inside the asset.
        /// </summary>
        [System.Serializable]
        public class DealersData
        {
            /// <summary>
            /// The Character Playing Animations and Idle
            /// </summary>
            public List<Sprite> AnimImages = new List<Sprite>();
        }

        /// <summary>
        /// Players Last Action Texts For UI
        /// </summary>
        [System.Serializable]
        public class PlayersLastActionText
        {
            public string text_Fold = "Fold";
            /// <summary>
            /// The call action is labelled "Bet" by default, so the label and the field name can
            /// differ.
            /// </summary>
            public string text_Call = "Bet";
            public string text_OutNoCoins = "Out";
            public string text_Raise = "Raise";
            public string text_BigBlind = "Big Blind";
            public string text_SmallBlind = "Small Blind";
            public string text_OpeningBlind = "Opening Blind";
        }

        public enum GameType
        {
            /// <summary>
            /// Stored by its number in serialized assets, so keep the value 0 even if the member is
            /// renamed.
            /// </summary>
            TennesseePokerLocal =0,
        }

        /// <summary>
        /// Rules And Paths Initial Settings On The Game Mode
        /// </summary>
        [System.Serializable]
        public class GamesTypeModeData
        {
            /// <summary>
            /// THE CURRENT GAME INDEX
            /// </summary>
            public int gameIdx;

            /// <summary>
            /// GAME TYPE FOR This Game Mode
            /// </summary>            
            public GameType gameType;

            public string gameNameId = "gameIdIsType";
            public int maxPlayersOnTable = 6;
            public float cardsMoveSpeed = 0.3f;
            public float cardsRotationAnimSpeed = 0.1f;

            public int maxPlayersCards = 10;

            /// <summary>
            /// Each entry in tableCardsTitle belongs to one of the maxPlayersCards slots, so a
            /// length that differs leaves slots without a title or titles without a slot.
            /// </summary>
            [Header ("Length Must Be Same <maxPlayersCards>")]
            public string [] tableCardsTitle;
            public int maxCardsOnTable = 10;
            public bool showBigCardsForLocalPlayer;
            public bool useSitOutButtonOnPlayersUI;
            public bool useCountDownOnRequest = true;
            public float chipMoveSpeed = 0.25f;
            /// <summary>
            /// Holds the default of 2 as the lowest table size for dealing a hand.
            /// </summary>
            public int multiplayer_minPlayersToStartGameHand = 2;
            public PlayersLastActionText playersLastActionText;
            public bool updatePlayersChipValues;


            #region TennesseePokerGame Texas HoldEm POker Settings 

            /// <summary>
            /// Max Number Of Raises on Every Table State
            /// </summary>
            public int maxRaiseNumberOn_HOLE = 1;
            /// <summary>
            /// One cap per betting round, counted separately; the defaults allow more raises as the
            /// hand advances (1, 2, 3, 4, 5).
            /// </summary>
            public int maxRaiseNumberOn_LOUNCH = 2;
            public int maxRaiseNumberOn_BOAT = 3;
            public int maxRaiseNumberOn_TURN = 4;
            public int maxRaiseNumberOn_RIVER = 5;

            #endregion

            #region Bots Attributes

            /// <summary>
            /// Seconds, as a float, so values with a fraction are also kept.
            /// </summary>
            public float secondsBotsThinking = 10;

            #endregion

            /// <summary>
            /// Bots Names And Players State Colors For Game
            /// </summary>
            public List<string> botsNameList;
            /// <summary>
            /// Each colour shows one player state, and the states line up with the Fold and
            /// OutNoCoins labels.
            /// </summary>
            public Color playerStateColor_InGame;
            public Color playerStateColor_Fold;
            public Color playerStateColor_OutNoCoins;
            public Color playerStateColor_UnderGun;
        }
    }
}
