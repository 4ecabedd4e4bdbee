/*
 * Runs the coin-purchase screen. It shows the player's balance and handles every button on the
 * screen through gotButtonClick, which reads the clicked GameObject's name. Amount buttons either
 * credit coins directly when simulateGetCoins is set, or pass a product ID to iAPDemo.
 * GotInAppPurchase then maps that product ID back to an amount. Both paths credit coins through
 * v_simulateGetCoins, which updates the displayed balance and resets Time.timeScale. The other
 * buttons swap between the chooser, in-app and rewarded-video panels, or leave through the Loading
 * scene.
 */
using GallaDex.CardsUtility;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace GallaDex.CoinsSystem
{
  public  class BBCoinsSystem : MonoBehaviour
    {
        /// <summary>
        /// Receives a product ID from the amount buttons, but only while simulateGetCoins is false.
        /// </summary>
        public IAPDemo iAPDemo;
        public CoinsSystemScriptable coinsSystemScriptable;
        public Text TextPlayerCoins;
        public Text TextGlobalPlayerCoinsOnGameHandScene;
        /// <summary>
        /// When true, the screen is treated as an overlay during a hand. Granting coins also
        /// refreshes the hand scene's balance text and closes the in-app panel, and ButtonExit
        /// closes the panel instead of loading the main menu.
        /// </summary>
        public bool IsGetCoinsDuringGameHand = false;
        /// <summary>
        /// When true, the amount buttons credit coins immediately and no purchase request is made.
        /// </summary>
        public bool simulateGetCoins = true;
        /// <summary>
        /// PanelMainMenuGetCoins is the chooser. The in-app and rewarded-video panels replace it
        /// when opened, and their exit buttons swap it back.
        /// </summary>
        public GameObject
            PanelMainMenuGetCoins, PanelGetCoinsByInApp, PanelGetCoinsByRewardedVideo, ButtonGetCoinsByRewardedVideo;
        private void OnEnable()
        {
            // Refreshes the displayed balance each time the component is enabled, so reopening the
            // panel shows the current stored value.
            TextPlayerCoins.text = BBChipController.getCashValueFromFloatStatic(coinsSystemScriptable.getPlayerCoins());
        }
        /// <summary>
        /// Credits the coin amount that matches a purchased product ID. IDs are compared as exact
        /// strings, so each one must stay identical to the ID its button sends in gotButtonClick.
        /// An ID that matches no case credits nothing.
        /// </summary>
        void GotInAppPurchase(string productID)
        {
            // Restores normal time before the credit, so a purchase confirmed while time was
            // stopped still leaves the game running.
            Time.timeScale = 1;
            Debug.Log("GotInAppPurchase ------>>>>  productID : " + productID);
            // For example, the product ID sent by ButtonGetCoins_96k lands in the 96000 case and
            // credits 96000 coins.
            switch (productID)
            {
                case "us.ixvotor.tennesseeholdem.10000chips":
                    v_simulateGetCoins(10000f);
                    break;
                case "us.ixvotor.tennesseeholdem.24000chips":
                    v_simulateGetCoins(24000f);
                    break;
                case "us.ixvotor.tennesseeholdem96000chips":
                    v_simulateGetCoins(96000f);
                    break;

                case "us.ixvotor.tennesseeholdem250000chips":
                    v_simulateGetCoins(250000f);
                    break;
                case "us.ixvotor.tennesseeholdem600000chips":
                    v_simulateGetCoins(600000f);
                    break;
                case "us.ixvotor.tennesseeholdem1100000chips":
                    v_simulateGetCoins(1100000f);
                    break;
                case "us.ixvotor.tennesseeholdem3000000chips":
                    v_simulateGetCoins(3000000f);
                    break;
                case "us.ixvotor.tennesseeholdem10000000chips":
                    v_simulateGetCoins(10000000f);
                    break;
                default:
                    break;
            }
        }

        // Start is called before the first frame update
        void Start()
        {
            // Starts a stats refresh of type getCoins once, when the component first starts.
            StartCoroutine(StatsManager.updateStats(StatsManager.StatsUpdateType.getCoins));
        }
        /// <summary>
        /// Dispatches on the clicked object's name, so renaming a button in the scene silently
        /// turns its click into the default no-op.
        /// </summary>
        public void gotButtonClick(GameObject _go)
        {
            switch (_go.name)
            {
                // Every amount case follows the same pattern. The button name fixes the amount,
                // for example 10k means 10000, and simulateGetCoins decides between a direct
                // credit and a purchase request with the matching product ID.
                case "ButtonGetCoins_10k":
                    {
                        if (simulateGetCoins)
                        {
                            v_simulateGetCoins(10000f);
                        }
                        else
                        {
                            iAPDemo.PurchaseButtonClick("us.ixvotor.tennesseeholdem.10000chips");
                        }
                    }
                    break;
                case "ButtonGetCoins_24k":
                    {
                        if (simulateGetCoins)
                        {
                            v_simulateGetCoins(24000f);
                        }
                        else
                        {
                            iAPDemo.PurchaseButtonClick("us.ixvotor.tennesseeholdem.24000chips");
                        }
                    }
                    break;
                case "ButtonGetCoins_96k":
                    {
                        if (simulateGetCoins)
                        {
                            v_simulateGetCoins(96000f);
                        }
                        else
                        {
                            iAPDemo.PurchaseButtonClick("us.ixvotor.tennesseeholdem96000chips");
                        }
                    }
                    break;

                case "ButtonGetCoins_250k":
                    {
                        if (simulateGetCoins)
                        {
                            v_simulateGetCoins(250000f);
                        }
                        else
                        {
                            iAPDemo.PurchaseButtonClick("us.ixvotor.tennesseeholdem250000chips");
                        }
                    }
                    break;
                case "ButtonGetCoins_600k":
                    {
                        if (simulateGetCoins)
                        {
                            v_simulateGetCoins(600000f);
                        }
                        else
                        {
                            iAPDemo.PurchaseButtonClick("us.ixvotor.tennesseeholdem600000chips");
                        }
                    }
                    break;
                case "ButtonGetCoins_1100k":
                    {
                        if (simulateGetCoins)
                        {
                            v_simulateGetCoins(1100000f);
                        }
                        else
                        {
                            iAPDemo.PurchaseButtonClick("us.ixvotor.tennesseeholdem1100000chips");
                        }
                    }
                    break;
                case "ButtonGetCoins_3000k":
                    {
                        if (simulateGetCoins)
                        {
                            v_simulateGetCoins(3000000f);
                        }
                        else
                        {
                            iAPDemo.PurchaseButtonClick("us.ixvotor.tennesseeholdem3000000chips");
                        }
                    }
                    break;
                case "ButtonGetCoins_10000k":
                    {
                        if (simulateGetCoins)
                        {
                            v_simulateGetCoins(10000000f);
                        }
                        else
                        {
                            iAPDemo.PurchaseButtonClick("us.ixvotor.tennesseeholdem10000000chips");
                        }
                    }
                    break;
                // Hides the chooser panel and shows the in-app panel;
                // ButtonGetCoinsByRewardedVideo does the same for the rewarded-video panel.
                case "ButtonGetCoinsByInAppPurchase":
                    {
                        PanelMainMenuGetCoins.SetActive(false);
                        PanelGetCoinsByInApp.SetActive(true);
                    }
                    break;
                case "ButtonGetCoinsByRewardedVideo":
                    {
                        PanelMainMenuGetCoins.SetActive(false);
                        PanelGetCoinsByRewardedVideo.SetActive(true);
                    }
                    break;

                case "ButtonExit":
                    // Time is reset on both exit paths, whether the panel just closes or the scene
                    // changes.
                    Time.timeScale = 1;
                    if (IsGetCoinsDuringGameHand)
                    {
                        PanelGetCoinsByInApp.SetActive(false);
                    }
                    else
                    {
                        // The target scene is set before the Loading scene is requested.
                        BBLoading.sceneToLoad = "MainMenuScene";
                        SceneManager.LoadSceneAsync("Loading");
                    }
                    break;
                case "ButtonExitFromGetInAppPurchase":
                    {
                        // Looks up the object tagged GameController. The player stays on this
                        // screen only when that object is named _MainGameConroller and its
                        // isSkillZGame flag is set. With no tagged object, another name, or the
                        // flag off, the main menu is loaded.
                        GameObject go = GameObject.FindGameObjectWithTag("GameController");
                        if (go != null)
                        {
                            if (go.name == "_MainGameConroller")
                            {
                                if (!go.GetComponent<GameControllerInHandsScene>().isSkillZGame)
                                {
                                    BBLoading.sceneToLoad = "MainMenuScene";
                                    SceneManager.LoadSceneAsync("Loading");
                                }
                            }
                            else
                            {
                                BBLoading.sceneToLoad = "MainMenuScene";
                                SceneManager.LoadSceneAsync("Loading");
                            }
                        }
                        else
                        {
                            BBLoading.sceneToLoad = "MainMenuScene";
                            SceneManager.LoadSceneAsync("Loading");
                        }
                    }
                break;
                case "ButtonExitFromGetRewardedVideo":
                    {
                        PanelMainMenuGetCoins.SetActive(true);
                        PanelGetCoinsByRewardedVideo.SetActive(false);
                    }
                    break;
                default: break;
            }
        }
        /// <summary>
        /// Adds valToGive to the stored coins and shows the value giveCoinsToPlayer returns as the
        /// new balance. Every credit, simulated or purchased, passes through here.
        /// </summary>
        void v_simulateGetCoins(float valToGive)
        {
            TextPlayerCoins.text = BBChipController.getCashValueFromFloatStatic(coinsSystemScriptable.giveCoinsToPlayer(valToGive));
            if (IsGetCoinsDuringGameHand)
            {
                // The hand-scene text is optional, so it is updated only when assigned; the in-app
                // panel is closed regardless.
                if (TextGlobalPlayerCoinsOnGameHandScene != null)
                {
                    TextGlobalPlayerCoinsOnGameHandScene.text = BBChipController.getCashValueFromFloatStatic(coinsSystemScriptable.getPlayerCoins());
                }
                PanelGetCoinsByInApp.SetActive(false);
            }
            Time.timeScale = 1;
        }
        /// <summary>
        /// Called with a rewarded-video result string. It returns to the chooser panel and re-reads
        /// the stored balance; it does not credit any coins itself.
        /// </summary>
        void GotRewarded(string result)
        {
            Debug.Log("GotRewarded : " + result);
            PanelMainMenuGetCoins.SetActive(true);
            PanelGetCoinsByRewardedVideo.SetActive(false);
            TextPlayerCoins.text = BBChipController.getCashValueFromFloatStatic(coinsSystemScriptable.getPlayerCoins());
        }
    }
}
