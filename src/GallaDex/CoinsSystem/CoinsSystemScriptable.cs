/*
 * Keeps the player's coin balance in PlayerPrefs under PLAYER_COINS and seeds it with a starting
 * amount the first time it is read or changed. Instance methods seed from the serialized
 * coinsAtGameInstall and static methods from static_coinsAtGameInstall, so the two can differ if
 * edited separately. Each add or remove call reads the balance, adjusts it and writes it back. It
 * may reformat a UI Text, and when the stored login type contains FACEBOOK it sends the new total
 * to the object tagged bankroll.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GallaDex.CoinsSystem
{
    public class CoinsSystemScriptable : ScriptableObject
    {
       

        /// <summary>
        /// Being static, Unity does not serialize it, so Inspector edits to the asset never reach
        /// it; only the static methods read it.
        /// </summary>
        public static float static_coinsAtGameInstall = 20000f;      // MONEY AT GAME INSTALL
        public float moneyToAddOnRewardedVideo = 1000f;              // MONEY TO GIVE REWARDED VIDEO
        public float coinsAtGameInstall = 20000f;                    // MONEY AT GAME INSTALL
        public string UnityServiceAdvertisingIOSID;
        public string UnityServiceAdvertisingAndroidID;

        /// <summary>
        /// Gets the player coins.
        /// </summary>
        /// <returns>The player coins.</returns>
        public float getPlayerCoins() {
            float valToReturn = 0;
            // Seeding on first access means a fresh install returns the asset's
            // coinsAtGameInstall, 20000 with the default.
            if (PlayerPrefs.HasKey ("PLAYER_COINS")) {
                valToReturn = PlayerPrefs.GetFloat ("PLAYER_COINS");
            } else {
                PlayerPrefs.SetFloat ("PLAYER_COINS", coinsAtGameInstall);
                valToReturn = PlayerPrefs.GetFloat ("PLAYER_COINS");
            }

            return valToReturn;
        }
        /// <summary>
        /// Adds valToGive to the stored balance and returns the new total; a negative value
        /// subtracts. A missing key is seeded first, so giving 500 on a fresh install with a 20000
        /// start stores 20500.
        /// </summary>
        public float giveCoinsToPlayer(float valToGive) {
            float valToReturn = 0;

            if (PlayerPrefs.HasKey ("PLAYER_COINS")) {
                valToReturn = PlayerPrefs.GetFloat ("PLAYER_COINS");
            } else {
                PlayerPrefs.SetFloat ("PLAYER_COINS", coinsAtGameInstall);
                valToReturn = PlayerPrefs.GetFloat ("PLAYER_COINS");
            }

            // INCREMENTO
            valToReturn += valToGive;

            // SALVO INFO
            PlayerPrefs.SetFloat ("PLAYER_COINS", valToReturn);

            // Invio messaggio a saveBankrollReceiver che fa salvataggio coins per la clasifica
            if(PlayerPrefs.GetString("FINAL_LOGIN_TYPE").Contains("FACEBOOK"))
                GameObject.FindGameObjectWithTag("bankroll").SendMessage("saveBankrollReceiver",valToReturn,SendMessageOptions.DontRequireReceiver); 

            return valToReturn;
        }




        /// <summary>
        /// Overwrites the balance outright, with no seeding, no UI update and no bankroll
        /// notification.
        /// </summary>
        static public void static_setPlayerBankroll(float valToGive) {
            PlayerPrefs.SetFloat ("PLAYER_COINS", valToGive);
        }


        /// <summary>
        /// Same read, seed, add and write sequence as giveCoinsToPlayer, but seeded from the static
        /// starting amount; a null textToUpdate skips the UI step.
        /// </summary>
        static public float static_giveCoinsToPlayer(float valToGive,Text textToUpdate) {
            
            Debug.Log ("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@\n valToGive : " + valToGive);
            float valToReturn = 0;
            if (PlayerPrefs.HasKey ("PLAYER_COINS")) {
                valToReturn = PlayerPrefs.GetFloat ("PLAYER_COINS");
            } else {
                PlayerPrefs.SetFloat ("PLAYER_COINS", static_coinsAtGameInstall);
                valToReturn = PlayerPrefs.GetFloat ("PLAYER_COINS");
            }

            // INCREMENTO
            valToReturn += valToGive;

            // SCRIVO SU CELLULARE
            PlayerPrefs.SetFloat ("PLAYER_COINS", valToReturn);

            if (textToUpdate != null) {
                // Shows the formatted new balance, not the amount given.
                textToUpdate.text = GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic (valToReturn);
            }

            // Invio messaggio a saveBankrollReceiver che fa salvataggio coins per la clasifica
            if(PlayerPrefs.GetString("FINAL_LOGIN_TYPE").Contains("FACEBOOK"))
                GameObject.FindGameObjectWithTag("bankroll").SendMessage("saveBankrollReceiver",valToReturn,SendMessageOptions.DontRequireReceiver);       


            return valToReturn;
        }

        /// <summary>
        /// Always subtracts, because a negative valToRemove is made positive first, so -300 and 300
        /// both lower the balance by 300. The result can go below zero, e.g. 100 minus 300 stores
        /// -200.
        /// </summary>
        static public float static_removeCoinsToPlayer(float valToRemove,Text textToUpdate) {
            
            //se valToRemove è negativo va trasformato in positivo
            
            float valToReturn = 0;

            if (valToRemove < 0) {
                valToRemove = Mathf.Abs(valToRemove);
            }

            Debug.Log ("static_removeCoinsToPlayer >>> @@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@ valToRemove : " + valToRemove);


            if (PlayerPrefs.HasKey ("PLAYER_COINS")) {
                valToReturn = PlayerPrefs.GetFloat ("PLAYER_COINS");
            } else {
                PlayerPrefs.SetFloat ("PLAYER_COINS", static_coinsAtGameInstall);
                valToReturn = PlayerPrefs.GetFloat ("PLAYER_COINS");
            }

            // DECREMENTO
            valToReturn -= valToRemove;

            // SCRIVO SU CELLULARE
            PlayerPrefs.SetFloat ("PLAYER_COINS", valToReturn);

            if (textToUpdate != null) {
                textToUpdate.text = GallaDex.CardsUtility.BBChipController.getCashValueFromFloatStatic (valToReturn);
            }


            // Invio messaggio a saveBankrollReceiver che fa salvataggio coins per la clasifica
            if(PlayerPrefs.GetString("FINAL_LOGIN_TYPE").Contains("FACEBOOK"))
                GameObject.FindGameObjectWithTag("bankroll").SendMessage("saveBankrollReceiver",valToReturn,SendMessageOptions.DontRequireReceiver);  


            return valToReturn;
        }


        /// <summary>
        /// Static counterpart of getPlayerCoins; on a fresh install it writes and returns
        /// static_coinsAtGameInstall.
        /// </summary>
        static public float static_getPlayerCoins() {
            float valToReturn = 0;
            if (PlayerPrefs.HasKey ("PLAYER_COINS")) {
                valToReturn = PlayerPrefs.GetFloat ("PLAYER_COINS");
            } else {
                PlayerPrefs.SetFloat ("PLAYER_COINS", static_coinsAtGameInstall);
                valToReturn = PlayerPrefs.GetFloat ("PLAYER_COINS");
            }

            return valToReturn;
        }


    }
}
