/*
 * Registers and logs in players for the game server. Registration can come from a typed nickname
 * with optional e-mail PIN check, or from a Facebook identity. Each server step runs in a worker
 * coroutine that writes its result into gotResponseFromDBQuery. The caller clears that field
 * first, starts the worker, and then waits until the field is non-empty. Successful logins save
 * the player's details in PlayerPrefs and call ActivateMainLobby. On a first install, that plays
 * an intro video and then starts a free-play game automatically.
 */
using GallaDex.CardsUtility;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Video;
using GallaDex.GetCoinsSystem;

namespace GallaDex.LoginSystem
{
    public class BBHostingLogin : MonoBehaviour
    {
        /// <summary>
        /// Handshake between the calling coroutines and checkForNick, checkForNickFB and
        /// insertNewNick. It must be cleared before each worker starts, or a stale result would end
        /// the caller's wait at once. It must not be shared by two flows running at the same time.
        /// </summary>
        [HideInInspector]
        public string gotResponseFromDBQuery = "";
        public GameObject PanelInsertPIN;
        public InputField inputFieldPIN;
        public Text PINPanelMessage;
        public Button ButtonOKGotPIN;
        public PlayerWebDataManagement playerWebDataManagement;
        public GameObject PanelPrivetePolicy;
        /// <summary>
        /// Holds the generated PIN, e-mail and nick between executeSendPIN and the later PIN check.
        /// </summary>
        private string savedPIN = "";
        private string savedEMail = "";
        private string savedNick = "";
        public void executeSendPIN(string eMail, string nick)
        {
            // Accepts any address that contains both an @ and a dot anywhere in it; anything else
            // only shows a message for six seconds.
            if(eMail.Contains("@") && eMail.Contains("."))
            {
                byte[] pinBytes = new byte[4];
                using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
                {
                    rng.GetBytes(pinBytes);
                }
                // Four random bytes are read as an unsigned integer. The value modulo 8999 falls
                // in 0 to 8998, so the PIN always has four digits, from 1000 to 9998. For example,
                // 9000 gives 9000 % 8999 = 1, so the PIN is 1001.
                int intRandomPin = 1000 + (int)(System.BitConverter.ToUInt32(pinBytes, 0) % 8999u);
                savedPIN = intRandomPin.ToString();
                savedEMail = eMail;
                savedNick = nick;

                // The PIN panel is shown before the mail is sent, and the saved PIN is what
                // gotButtonOnValidatePIN compares against.
                PanelInsertPIN.SetActive(true);
                AMAZSendMail.SendMailVerificationPIN(savedPIN, eMail);
            }
            else
            {
                StartCoroutine(showMessage("*** eMail Format NOT Valid... ***", 6.0f));
            }
        }

        public void gotButtonOnValidatePIN(GameObject _go)
        {
            switch (_go.name)
            {
                // Closing the panel clears the error text and re-enables OK, so the next PIN
                // attempt starts fresh.
                case "ButtonExitFromGetPIN":
                    PanelInsertPIN.SetActive(false);
                    PINPanelMessage.text = "";
                    ButtonOKGotPIN.interactable = true;
                    break;
                case "ButtonOKGotPIN":
                    // Surrounding spaces in the typed PIN are ignored. On a match, OK is disabled
                    // so the registration coroutine cannot be started twice.
                    if (inputFieldPIN.text.Trim() == savedPIN)
                    {
                        ButtonOKGotPIN.interactable = false;
                        StartCoroutine(executeSaveNickAfterPINCheck());
                    }
                    else
                    {
                        PINPanelMessage.text = "Invalid PIN...";
                    }
                break;
                default: break;
            }
        }

        /// <summary>
        /// Registers a nick whose e-mail passed the PIN check. The insert uses type HOSTING and
        /// verified flag YES, and PLAYER_TYPE_ID is stored as VERIFIED.
        /// </summary>
        IEnumerator executeSaveNickAfterPINCheck()
        {
            string uniqueId = getSetRandUniqueIdentifier();
            string _email = savedEMail;
            string nick = savedNick;
            gotResponseFromDBQuery = "";

            // The country lookup is awaited first, because insertNewNick reads the country code
            // from PlayerPrefs when it starts.
            yield return StartCoroutine(GetCountryCodeViaIP());
            yield return new WaitForEndOfFrame();
            // insertNewNick is started without waiting for it; the wait on the next line ends only
            // once it writes its result into gotResponseFromDBQuery.
            StartCoroutine(insertNewNick(nick, PlayerPrefs.GetString("countryCode"), uniqueId, _email, "HOSTING", "YES"));
            yield return new WaitUntil(() => !string.IsNullOrEmpty(gotResponseFromDBQuery));
            Debug.Log("gotResponseFromDBQuery : " + gotResponseFromDBQuery);
            if (gotResponseFromDBQuery.Contains("OK"))
            {
                ButtonSaveNick.interactable = false;
                PlayerPrefs.SetString("PLAYER_NAME", nick);
                PlayerPrefs.SetString("PLAYER_MAIL", _email);
                PlayerPrefs.SetString("PLAYER_TYPE_ID", "VERIFIED");
                PlayerPrefs.SetString("LOGIN_TYPE", "HOSTING");

                StartCoroutine(showMessage("Login Success : " + nick, 0f));
                // The four-second pause leaves the success message readable before the lobby
                // replaces this screen.
                yield return new WaitForSeconds(4f);
                ActivateMainLobby(false);
            }
            else
            {
                StartCoroutine(showMessage("Login FAIL Reason Unknow Please Try Again...", 6.0f));
            }
        }

        /// <summary>
        /// With FBExist true, or when AlreadyInstalled is already set, it shows the main menu and
        /// deactivates this screen's root. Otherwise it treats the launch as a first install, plays
        /// the intro video and sets the flag, so the video plays once.
        /// </summary>
        void ActivateMainLobby(bool FBExist)
        {
            if (FBExist)
            {
                MainMenuPanel.SetActive(true);
                transform.root.gameObject.SetActive(false);
                PlayerPrefs.SetInt("AlreadyInstalled", 1);
            }
            else
            {
                if (PlayerPrefs.HasKey("AlreadyInstalled"))
                {
                    MainMenuPanel.SetActive(true);
                    transform.root.gameObject.SetActive(false);
                }
                else
                {
                    StartCoroutine(playVideo());
                    PlayerPrefs.SetInt("AlreadyInstalled", 1);
                    // Only the Canvas is disabled, not the root object. Deactivating the object
                    // would stop the coroutines this component has started, including playVideo.
                    transform.root.gameObject.GetComponent<Canvas>().enabled = false;
                }
            }
        }

        IEnumerator playVideo()
        {
            // The VideoPlayer is added to the object named Main Camera, so an object with that
            // exact name must exist in the scene.
            GameObject camera = GameObject.Find("Main Camera");

            VideoPlayer videoPlayer = camera.AddComponent<VideoPlayer>();
            videoPlayer.playOnAwake = false;
            videoPlayer.audioOutputMode = VideoAudioOutputMode.Direct;
            videoPlayer.url = "http://game-server.example/Tennessee_Start.mp4";

            // We want to be able to call a method when
            // it finishes playing.
            videoPlayer.loopPointReached += EndReached;
            // Prepares the stream and starts it only once isPrepared is true. When playback
            // reaches its end, EndReached runs.
            videoPlayer.Prepare();
            yield return new WaitUntil(() => videoPlayer.isPrepared);
            videoPlayer.Play();
        }

        // Register this method on videoPlayer.loopPointReached
        // to be called when the video reaches the end...,,,
        void EndReached(VideoPlayer vp)
        {
            // Activates the main menu object but keeps its Canvas hidden, so the automatic game
            // start can run without the menu appearing.
            Debug.Log("************************ EndReached ******************** LOGIN_TYPE : " + PlayerPrefs.GetString("LOGIN_TYPE"));
            MainMenuPanel.SetActive(true);
            MainMenuPanel.GetComponent<Canvas>().enabled = false;
            StartCoroutine(executePlayAvatarChoice());
        }

        IEnumerator executePlayAvatarChoice()
        {
            Debug.Log("************************ executePlayAvatarChoice ******************** LOGIN_TYPE : " + PlayerPrefs.GetString("LOGIN_TYPE"));
            // Waits for the player data setup to finish, then pauses four more seconds.
            yield return StartCoroutine(playerWebDataManagement.SetCheckPlayerDatavalue());
            yield return new WaitForSeconds(4f);
            // The menu handler receives a fresh, empty GameObject whose name stands in for a click
            // on that button.
            GameObject go = new GameObject("ButtonPlayFreePlay_10K");
            TennesseeMainMenu.gotButtonClick(go);
        }

        // Use this for initialization
        void Start()
        {
            // The save button starts disabled; onNickEditChange enables it once the nick is long
            // enough.
            ButtonSaveNick.interactable = false;
        }

        IEnumerator saveNickNameMain()
        {
            yield return StartCoroutine(saveNickname(InputFieldNickName.text));
        }

        /// <summary>
        /// Checks the Facebook name together with the Facebook id. Any answer without OK, including
        /// an ERROR string, is treated as a returning player: their details are saved and
        /// ActivateMainLobby(true) is called. An OK answer registers a new player with verified
        /// flag YES.
        /// </summary>
        public IEnumerator saveFacebookPlayer(string name, string playerFBId, string playerEMail)
        {
            gotResponseFromDBQuery = "";
            StartCoroutine(checkForNickFB(name, playerFBId));
            yield return new WaitUntil(() => !string.IsNullOrEmpty(gotResponseFromDBQuery));
            Debug.Log("saveFacebookPlayer >>>>>>>>>>>>>>>>>> Response gotResponseFromDBQuery : " + gotResponseFromDBQuery);
            PlayerPrefs.SetString("FINAL_LOGIN_TYPE", "FACEBOOK");
            if (!gotResponseFromDBQuery.Contains("OK"))
            {
                PlayerPrefs.SetString("PLAYER_NAME", name);
                PlayerPrefs.SetString("LOGIN_TYPE", playerFBId);
                PlayerPrefs.SetString("PLAYER_MAIL", playerEMail);
                PlayerPrefs.SetString("PLAYER_TYPE_ID", playerFBId);

                StartCoroutine(showMessage("Login Success : " + name, 0f));
                yield return new WaitForSeconds(4f);
                ActivateMainLobby(true);
            }
            else
            {
                string uniqueId = getSetRandUniqueIdentifier();
                string _email = "";
                // A missing e-mail is sent to the server as the text NULL.
                if (!string.IsNullOrEmpty(playerEMail))
                {
                    _email = playerEMail;
                }
                else
                {
                    _email = "NULL";
                }

                yield return StartCoroutine(GetCountryCodeViaIP());
                yield return new WaitForEndOfFrame();
                // Cleared again here, because the check above left OK in the field, which would
                // end the next wait immediately.
                gotResponseFromDBQuery = "";
                StartCoroutine(insertNewNick(name, PlayerPrefs.GetString("countryCode"), uniqueId, _email, playerFBId, "YES"));
                yield return new WaitUntil(() => !string.IsNullOrEmpty(gotResponseFromDBQuery));
                Debug.Log("gotResponseFromDBQuery : " + gotResponseFromDBQuery);
                if (gotResponseFromDBQuery.Contains("OK"))
                {
                    PlayerPrefs.SetString("PLAYER_NAME", name);
                    PlayerPrefs.SetString("LOGIN_TYPE", "FACEBOOK");
                    // The original playerEMail is stored here, not the NULL placeholder sent to
                    // the server.
                    PlayerPrefs.SetString("PLAYER_MAIL", playerEMail);
                    PlayerPrefs.SetString("PLAYER_TYPE_ID", playerFBId);

                    StartCoroutine(showMessage("Login Success : " + name, 0f));
                    yield return new WaitForSeconds(4f);
                    ActivateMainLobby(false);
                }
                else
                {
                    StartCoroutine(showMessage("Login FAIL Reason Unknow Please Try Again...", 6.0f));
                }
            }
        }

        
        /// <summary>
        /// Checks that the nick is free first. With a free nick and a typed e-mail, it hands off to
        /// the PIN flow and stops. With a free nick and no e-mail, it registers at once with e-mail
        /// NA and verified flag NO. EXISTS and ERROR results only show a message.
        /// </summary>
        IEnumerator saveNickname(string nick)
        {
            gotResponseFromDBQuery = "";
            string _email = "NA";
            StartCoroutine(checkForNick(nick));
            yield return new WaitUntil(() => !string.IsNullOrEmpty(gotResponseFromDBQuery));
            Debug.Log("Resonse : " + gotResponseFromDBQuery);
            if (gotResponseFromDBQuery.Contains("OK"))//New User
            {
                if (!string.IsNullOrEmpty(InputFieldEMail.text))
                {
                    _email = InputFieldEMail.text;
                    executeSendPIN(_email, nick);
                    yield break;
                }
            }
            else
            {
                if (gotResponseFromDBQuery.Contains("EXISTS"))
                {
                    StartCoroutine(showMessage("Nick Already Exsists, Please Insert New One...", 6.0f));
                    yield break;
                }
                else
                {
                    StartCoroutine(showMessage("Can't Connect To Server, At The Least Once Internet Connection Is requred..", 0));
                    yield break;
                }
            }

            // Cleared so the wait below ends only when insertNewNick has answered, not because of
            // the earlier check result.
            gotResponseFromDBQuery = "";

            yield return StartCoroutine(GetCountryCodeViaIP());
            yield return new WaitForEndOfFrame();
            string uniqueId = getSetRandUniqueIdentifier();
            StartCoroutine(insertNewNick(nick, PlayerPrefs.GetString("countryCode"), uniqueId, _email, "HOSTING", "NO"));
            yield return new WaitUntil(() => !string.IsNullOrEmpty(gotResponseFromDBQuery));
            Debug.Log("gotResponseFromDBQuery : " + gotResponseFromDBQuery);
            if (gotResponseFromDBQuery.Contains("OK"))
            {
                ButtonSaveNick.interactable = false;
                PlayerPrefs.SetString("PLAYER_NAME", nick);
                PlayerPrefs.SetString("PLAYER_MAIL", _email);
                PlayerPrefs.SetString("PLAYER_TYPE_ID", "FACEBOOK");
                PlayerPrefs.SetString("LOGIN_TYPE", "HOSTING");
                StartCoroutine(showMessage("Login Success : " + nick, 0f));
                yield return new WaitForSeconds(4f);
                ActivateMainLobby(false);
            }
            else
            {
                StartCoroutine(showMessage("Login FAIL Reason Unknow Please Try Again...", 6.0f));
            }
        }

        public GameObject MainMenuPanel;
        public TennesseeMainMenuController TennesseeMainMenu;
        /// <summary>
        /// Dispatches on the clicked object's name.
        /// </summary>
        public void GotButtonClick(GameObject _go)
        {
            switch (_go.name)
            {
                /* ************** Login Panel Buttons ********************* */
                case "ButtonSaveNick":
                    StartCoroutine(showMessage("Please Wait...", 0f));
                    // The save button is disabled here, so a second click cannot start another
                    // flow on the shared gotResponseFromDBQuery. It is enabled again only when
                    // onNickEditChange runs.
                    _go.GetComponent<Button>().interactable = false;
                    StartCoroutine(saveNickNameMain());
                    break;
                case "ButtonPrivacyPolicy":
                    PanelPrivetePolicy.SetActive(true);
                    break;
                case "ButtonClosePrivacyPolicy":
                    PanelPrivetePolicy.SetActive(false);
                    break;
            }
        }

        /// <summary>
        /// Posts a new player record, with all counters set to 0 and the current Unix time. The
        /// result written to gotResponseFromDBQuery is OK when the reply contains done, FAIL when
        /// it does not, and ERROR plus the message on a transport error.
        /// </summary>
        public IEnumerator insertNewNick(string _nickName, string _country, string _uniqueId, string _mail, string _type, string verified)
        {
            string InsertResult = "OK";
            string URL = insertNickURL;
            WWWForm form = new WWWForm();
            form.AddField("name", _nickName);
            form.AddField("country", _country);
            form.AddField("type", _type);
            form.AddField("uniqueId", _uniqueId);
            form.AddField("mail", _mail);
            form.AddField("totWinning", "0");
            form.AddField("bountyHunter", "0");
            form.AddField("globalSkillTournament", "0");
            form.AddField("experiencesPoints", "0");
            form.AddField("freeInt", "0");
            form.AddField("freeString", "NULL");
            form.AddField("updateTime", BBCommonStaticFunctions.GetUnixTimeNow().ToString());
            form.AddField("platform", BBCommonStaticFunctions.getPlatformCode());
            form.AddField("email", verified);//Basically means, if verified Player or NOT. 

            WWW www = new WWW(URL, form);
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                InsertResult = "ERROR : " + www.error;
            }
            else
            {
                // On success, the name and login type are saved and the stats insert is awaited.
                // The result is therefore published only after both server calls have finished.
                if (www.text.Contains("done"))
                {
                    InsertResult = "OK";
                    PlayerPrefs.SetString("PLAYER_NAME", _nickName);
                    PlayerPrefs.SetString("LOGIN_TYPE", _type);

                    yield return StartCoroutine(StatsManager.insertNewPlayer());
                }
                else
                {
                    InsertResult = "FAIL";
                }
                Debug.Log("insertNewNick : " + www.text);
            }
            // Written last, so a caller waiting on this field resumes only when this coroutine's
            // work is done.
            gotResponseFromDBQuery = InsertResult;
        }
        public const string checkForNickURL = "https://game-server.example/scripts/check_for_nick.php";
        /// <summary>
        /// Looks up the country code from the device's IP through a public JSON service and stores
        /// it under countryCode in PlayerPrefs. XX is stored on an error, or when no answer arrives
        /// within about 8 seconds.
        /// </summary>
        public static IEnumerator GetCountryCodeViaIP()
        {
            string countryCode = "XX";
            string queryString = "https://ipinfo.io/json";
            WWW www = new WWW(queryString);
            float startTime = Time.time;
            // Polls every 0.2 seconds instead of yielding on the request, so a timeout can end the
            // wait.
            while (!www.isDone)
            {
                if (www.error != null || (Time.time - startTime) > 8f)
                {
                    break;
                }

                yield return new WaitForSeconds(0.2f);
            }
            if (!www.isDone || www.error != null)
            {
                Debug.Log(www.error);
                countryCode = "XX";
                PlayerPrefs.SetString("countryCode", countryCode);
            }
            else
            {
                // Takes the two characters that start 11 positions after the word country. In a
                // reply containing "country": "US", position +7 is the closing quote, +8 the
                // colon, +9 the space and +10 the opening quote, so +11 and +12 give US.
                countryCode = www.text.Substring(www.text.IndexOf("country") + 11, 2);
                if (countryCode.Length == 2)
                {
                    PlayerPrefs.SetString("countryCode", countryCode);
                }
                else
                {
                    PlayerPrefs.SetString("countryCode", "XX");
                }
            }
            Debug.Log("CountryCode from IP: " + countryCode);
        }

        /// <summary>
        /// Creates a player id on first use and returns the stored one on every later call. It uses
        /// the device identifier when available, and otherwise 36 random characters from the 62
        /// letters and digits.
        /// </summary>
        public static string getSetRandUniqueIdentifier()
        {
            string ai = SystemInfo.deviceUniqueIdentifier;
            string PlayerUID = "";
            if (!PlayerPrefs.HasKey("UNIQUE_IDENTIFIER"))
            {
                if (!string.IsNullOrEmpty(ai))
                {
                    PlayerUID = ai;
                }
                else
                {
                    string SALTCHAR = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
                    int intNickLength = 36;
                    for (int i = 0; i < intNickLength; i++)
                    {
                        // Random.Range with integer arguments excludes the upper bound, so the
                        // index stays within 0 to 61.
                        int intRandChar = Random.Range(0, SALTCHAR.Length);
                        string s = SALTCHAR.Substring(intRandChar, 1);
                        PlayerUID += s;
                    }
                }
                PlayerPrefs.SetString("UNIQUE_IDENTIFIER", PlayerUID);
            }
            else
            {
                PlayerUID = PlayerPrefs.GetString("UNIQUE_IDENTIFIER");
            }
            Debug.Log("UniqueId : " + PlayerUID);
            return PlayerUID;
        }

        /// <summary>
        /// Asks the server whether a nick is free under the HOSTING type. Any reply containing the
        /// character 0 becomes OK, any other reply becomes EXISTS, and a transport error becomes
        /// ERROR plus the message.
        /// </summary>
        public IEnumerator checkForNick(string nickName)
        {
            string CheckResult = "OK";

            string URL = checkForNickURL;
            WWWForm form = new WWWForm();
            form.AddField("nickname", nickName);
            form.AddField("type", "HOSTING");

            WWW www = new WWW(URL, form);
            print("newURL : " + URL);
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                CheckResult = "ERROR : " + www.error;
            }
            else
            {
                if (www.text.Contains("0"))
                {
                    CheckResult = "OK";
                }
                else
                {
                     CheckResult = "EXISTS";
                }
                print("OK : " + www.text);
            }
            // The result is published before the final frame wait, so the waiting caller may
            // resume before this coroutine finishes.
            gotResponseFromDBQuery = CheckResult;
            yield return new WaitForEndOfFrame();
        }
        /// <summary>
        /// Same check as checkForNick, except the Facebook user id is sent in the type field
        /// instead of HOSTING.
        /// </summary>
        public IEnumerator checkForNickFB(string nickName, string userID)
        {
            string CheckResult = "OK";

            string URL = checkForNickURL;
            WWWForm form = new WWWForm();
            form.AddField("nickname", nickName);
            form.AddField("type", userID);

            WWW www = new WWW(URL, form);
            print("newURL : " + URL);
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                CheckResult = "ERROR : " + www.error;
            }
            else
            {
                if (www.text.Contains("0"))
                {
                    CheckResult = "OK";
                }
                else
                {
                    CheckResult = "EXISTS";
                }
                print("OK : " + www.text);
            }
            gotResponseFromDBQuery = CheckResult;
            yield return new WaitForEndOfFrame();
        }
        public Text TextMessage;
        public InputField InputFieldNickName;
        public InputField InputFieldEMail;
        public Button ButtonSaveNick;
        public const string insertNickURL = "https://game-server.example/scripts/insert_nick.php";

        /// <summary>
        /// With forSeconds at 0, the message stays until the next call replaces it. Any other value
        /// clears the text after that many seconds.
        /// </summary>
        public IEnumerator showMessage(string message, float forSeconds = 0)
        {
            TextMessage.text = message;
            if (forSeconds != 0)
            {
                yield return new WaitForSeconds(forSeconds);
                TextMessage.text = "";
            }
        }

        /// <summary>
        /// Enables saving only for nicks of five or more characters; four or fewer keep the button
        /// disabled.
        /// </summary>
        public void onNickEditChange(InputField val)
        {
            if (val.text.Length > 4)
            {
                ButtonSaveNick.interactable = true;
            }
            else
            {
                ButtonSaveNick.interactable = false;
            }
        }
    }
}
