/*
 * Builds a ranking panel from a server response and scrolls it so the local player's row is
 * visible. Each time the object is enabled, it clears the old rows and starts a coroutine that
 * posts a request, parses one row per response line, and tints the row whose name matches the
 * stored player name. That row is renamed so it can be found by name after all rows are parented.
 * A second coroutine then moves the vertical scrollbar according to that row's rank text.
 */
using UnityEngine;
using UnityEngine.UI;
using GallaDex.CardsUtility;
using System.Collections;
using System.Collections.Generic;

public class LeaderboardExtended : MonoBehaviour
{
    public Transform leaderBoardContenRoot;
    public GameObject PanelViewleaderBoard;
    public DataContainerScriptable dataContainerScriptable;
    public ScrollRect ScrollViewRanking;
    public GameObject CanvasMain;


    /// <summary>
    /// Runs on every enable, so reopening the panel always reloads the ranking.
    /// </summary>
    void OnEnable()
    {
        popolateLeaderboard();
    }

    // Use this for initialization
    void Start()
    {
    }


    /// <summary>
    /// Picks the action by the clicked object's name, so renaming that button in the scene stops it
    /// working.
    /// </summary>
    public void gotButtonClick(GameObject _go)
    {
        string buttonName = _go.name;
        if (buttonName == "ButtonBackToMainFromLBBankroll")
        {
            this.gameObject.SetActive(false);
            CanvasMain.SetActive(true);
        }
    }

    /// <summary>
    /// Does nothing when the device reports no network. Otherwise it clears the old rows and starts
    /// the load coroutine without waiting for it.
    /// </summary>
    bool popolateLeaderboard()
    {
        bool retVal = false;
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            retVal = false;
        }
        else
        {
            // Each existing row carries a LayoutElement, so destroying those objects stops rows
            // from piling up across reloads.
            LayoutElement[] aList = leaderBoardContenRoot.GetComponentsInChildren<LayoutElement>();
            foreach (LayoutElement item in aList)
            {
                Destroy(item.gameObject);
            }
            StartCoroutine(ie_popolateLeaderboard());
        }
        return retVal;
    }

    IEnumerator ie_popolateLeaderboard()
    {
        GameObject localItem = null;
        int totalItems = 0;
        {
            GameObject leaderboardItem = Resources.Load("PlayersRankingItem") as GameObject;
            PanelViewleaderBoard.transform.Find("TextLoadind").GetComponent<Text>().text = "Loading...";
            string url = "https://leaderboard-server.example/scripts/getLeaderboardData.php";
            string action = "tot_bankroll";
            // Set to false when the request returns an error. In that case the loading text stays
            // on screen and no rows are built.
            bool gotData = true;
            WWWForm dbForm = new WWWForm();
            dbForm.AddField("action", action);
            dbForm.AddField("limit", "100");
            WWW www = new WWW(url, dbForm);
            yield return www;

            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.Log("ERROR : " + www.error);
                gotData = false;
            }
            else
            {
                Debug.Log("SUCCESS : " + www.text);
                PanelViewleaderBoard.transform.Find("TextLoadind").GetComponent<Text>().text = "";
            }

            if (gotData == true)
            {
                // One player per line, with fields split on '@': name, amount, country code,
                // avatar index. For example, "Ann@1500@IT@2" gives a row named Ann showing the
                // formatted 1500, the "IT" texture and avatar 2.
                string[] dataSplit = www.text.Split('\n');
                for (int i = 0; i < dataSplit.Length; i++)
                {
                    // Lines shorter than five characters are treated as blank or trailing and
                    // skipped.
                    if (dataSplit[i].Length >= 5)
                    {
                        string[] words = dataSplit[i].Split('@');
                        var b = Instantiate(leaderboardItem);
                        Debug.Log("dataSplit[i] : " + dataSplit[i]);
                        b.transform.Find("ImageCountry").GetComponent<RawImage>().texture = getImageFromCountryCode(words[2]);
                        b.transform.Find("ImagePlayer").GetComponent<Image>().sprite = dataContainerScriptable.PlayerAvatarList[int.Parse(words[3])];
                        b.transform.Find("TextName").GetComponent<Text>().text = words[0];
                        // The rank number is the line's index plus one, with a "°" suffix.
                        // FindPlayerItem later compares against this exact text.
                        b.transform.Find("TextRankPos").GetComponent<Text>().text = (i + 1).ToString() + "°";
                        b.transform.Find("TextValue").GetComponent<Text>().text = BBChipController.getCashValueFromFloatStatic(float.Parse(words[1]));
                        //tmi ti metto in giallo se è il tuo nick
                        if (words[0] == PlayerPrefs.GetString("PLAYER_NAME"))
                        {
                            b.transform.Find("TextName").GetComponent<Text>().color = Color.yellow;
                            b.transform.Find("TextRankPos").GetComponent<Text>().color = Color.yellow;
                            b.transform.Find("TextValue").GetComponent<Text>().color = Color.yellow;
                            localItem = b;
                            // Renaming the instance lets the code below find it again under the
                            // content root by the player's name.
                            localItem.name = PlayerPrefs.GetString("PLAYER_NAME");
                            Debug.Log("localItem.name 1 : " + localItem.name);
                        }
                        // Passing false keeps the prefab's local layout values instead of its
                        // world position.
                        b.transform.SetParent(leaderBoardContenRoot.transform, false);
                    }
                }
            }
        }

        if (localItem != null)
        {
            Debug.Log("localItem.name 2 : " + localItem.name);
            Transform b = leaderBoardContenRoot.Find(localItem.name);
            Debug.Log("localItem.name 3 : " + b.name);
            StartCoroutine(FindPlayerItem(ScrollViewRanking, b.GetComponent<RectTransform>(), totalItems));
        }
    }

    /// <summary>
    /// Chooses the scroll position by comparing the rank text as strings. If totalItems were 100,
    /// ranks 93° to 100° would jump to the bottom, and ranks 1° to 6° leave the scroll untouched.
    /// </summary>
    IEnumerator FindPlayerItem(ScrollRect scrollRect, RectTransform rect, int totalItems)
    {
        string playerItemPos = rect.gameObject.transform.Find("TextRankPos").GetComponent<Text>().text;
        if (playerItemPos == totalItems.ToString() + "°" ||
            playerItemPos == (totalItems - 1).ToString() + "°" ||
            playerItemPos == (totalItems - 2).ToString() + "°" ||
            playerItemPos == (totalItems - 3).ToString() + "°" ||
            playerItemPos == (totalItems - 4).ToString() + "°" ||
            playerItemPos == (totalItems - 5).ToString() + "°" ||
            playerItemPos == (totalItems - 6).ToString() + "°" ||
            playerItemPos == (totalItems - 7).ToString() + "°")
        {

            Canvas.ForceUpdateCanvases();
            // In a Unity vertical scrollbar, 0 is the bottom, so a value this small shows the last
            // rows.
            scrollRect.verticalScrollbar.value = 0.001f;
            Canvas.ForceUpdateCanvases();
            yield return new WaitForEndOfFrame();
        }
        else if (
            playerItemPos == "1°" ||
            playerItemPos == "2°" ||
            playerItemPos == "3°" ||
            playerItemPos == "4°" ||
            playerItemPos == "5°" ||
            playerItemPos == "6°")
        {
            yield break;
        }
        else
        {
            Camera mainCam = Camera.main;
            float pos = 0;
            int count = 0;
            int speed = 70;

            // Steps the scrollbar up from the bottom by 0.001, up to 1000 steps, all within one
            // frame because the loop never yields. It stops once the extension has reported the
            // row fully visible 70 times, which leaves the view about 0.07 past where the row
            // first appeared.
            for (int i = 0; i < 1000; i++)
            {
                Canvas.ForceUpdateCanvases();
                scrollRect.verticalScrollbar.value = pos;
                Canvas.ForceUpdateCanvases();

                if (rect.IsFullyVisibleFrom(mainCam))
                {
                    count++;
                    if (count >= speed)
                    {
                        yield break;
                    }
                }
                pos += 0.001f;
            }
        }
    }

    /// <summary>
    /// An empty code or "XX" loads the "NULL" resource. Any other code loads the resource of that
    /// name, which is null if the asset is missing or is not a Texture2D.
    /// </summary>
    public Texture2D getImageFromCountryCode(string code)
    {
        Texture2D retVal = null;
        if (code == "" || code == "XX")
        {
            retVal = (Resources.Load("NULL") as Texture2D);
        }
        else
        {
            retVal = (Resources.Load(code) as Texture2D);
        }

        return retVal;
    }
}
