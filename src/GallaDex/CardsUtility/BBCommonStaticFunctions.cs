using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

namespace GallaDex.CardsUtility
{
    /// <summary>
    /// Small helpers shared by every scene: text parsing, the local files kept in
    /// Application.persistentDataPath, the daily challenge calendar, sharing links and the
    /// requests that log data or send mail through the game server.
    /// </summary>
    public static class BBCommonStaticFunctions
    {
        /// <summary>
        /// Reads the true/false flags of the bot data files. Case and surrounding spaces do not
        /// matter, and "1"/"0" and "yes"/"no" are read as well; any other text throws, as
        /// bool.Parse does.
        /// </summary>
        public static class BoolParser
        {
            public static bool GetValue(string text)
            {
                switch (text.Trim().ToLowerInvariant())
                {
                    case "true":
                    case "1":
                    case "yes":
                        return true;
                    case "false":
                    case "0":
                    case "no":
                        return false;
                }
                throw new FormatException("Not a boolean value : " + text);
            }
        }

        /// <summary>
        /// The four seats still at the table, named by their indices in ascending order.
        /// </summary>
        public enum TablePossibilityForFour
        {
            _0_1_2_3,
            _0_1_2_4,
            _0_1_3_4,
            _0_2_3_4,
            _1_2_3_4
        }

        /// <summary>
        /// The three seats still at the table, named by their indices in ascending order.
        /// </summary>
        public enum TablePossibilityForThree
        {
            _0_1_2,
            _0_1_3,
            _0_1_4,
            _0_2_3,
            _0_2_4,
            _0_3_4,
            _1_2_3,
            _1_2_4,
            _1_3_4,
            _2_3_4
        }

        /// <summary>
        /// Returns the value of id in an event payload of the form "key=value#key=value", or an
        /// empty string when the payload has no such key.
        /// </summary>
        public static string getEventDetailValueById(string eventData, string id)
        {
            foreach (string pair in eventData.Split('#'))
            {
                int equalPos = pair.IndexOf('=');
                if (equalPos > 0 && pair.Substring(0, equalPos) == id)
                {
                    return pair.Substring(equalPos + 1);
                }
            }
            return "";
        }

        public static List<string> getStringListFromString(string s, char separator)
        {
            return new List<string>(s.Split(separator));
        }

        /// <summary>
        /// Reads a card written as "suit,rank", for example "2,13".
        /// </summary>
        public static Vector2 StringToVector2(string s)
        {
            string[] values = s.Trim().Split(',');
            return new Vector2(float.Parse(values[0].Trim(), CultureInfo.InvariantCulture), float.Parse(values[1].Trim(), CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Seconds since 1 January 1970 (UTC).
        /// </summary>
        public static long GetUnixTimeNow()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        /// <summary>
        /// The platform name sent with the player's data, for example "Android" or "IPhonePlayer".
        /// </summary>
        public static string getPlatformCode()
        {
            return Application.platform.ToString();
        }

        #region local files

        static string getFilePath(string fileName)
        {
            return Path.Combine(Application.persistentDataPath, fileName);
        }

        public static bool fileExists(string fileName)
        {
            return File.Exists(getFilePath(fileName));
        }

        public static void fileDelete(string fileName)
        {
            File.Delete(getFilePath(fileName));
        }

        public static void saveFile(string fileName, string content)
        {
            File.WriteAllText(getFilePath(fileName), content);
        }

        /// <summary>
        /// Writes one item per line. The file is replaced unless append is true.
        /// </summary>
        public static void saveStringList(List<string> list, string fileName, bool append = false)
        {
            if (append)
            {
                File.AppendAllLines(getFilePath(fileName), list);
            }
            else
            {
                File.WriteAllLines(getFilePath(fileName), list);
            }
        }

        /// <summary>
        /// Reads the file back one item per line; with removeEmptyLines the blank lines are left
        /// out.
        /// </summary>
        public static List<string> getStringList(string fileName, bool removeEmptyLines)
        {
            List<string> list = new List<string>();
            foreach (string line in File.ReadAllLines(getFilePath(fileName)))
            {
                if (removeEmptyLines && line.Trim().Length == 0)
                {
                    continue;
                }
                list.Add(line);
            }
            return list;
        }

        #endregion

        #region screen

        /// <summary>
        /// Width and height divided by their greatest common divisor, so 1024 x 768 gives (4, 3)
        /// and 1920 x 1080 gives (16, 9).
        /// </summary>
        public static Vector2 GetAspectRatio(int width, int height, bool debug)
        {
            int a = width;
            int b = height;
            while (b != 0)
            {
                int rest = a % b;
                a = b;
                b = rest;
            }
            Vector2 ratio = new Vector2(width / a, height / a);
            if (debug)
            {
                Debug.Log("GetAspectRatio " + width + " x " + height + " : " + ratio.x + ":" + ratio.y);
            }
            return ratio;
        }

        public static bool isFourThreeAspect()
        {
            return GetAspectRatio(Screen.width, Screen.height, false) == new Vector2(4f, 3f);
        }

        public static bool isSixteenNineAspect()
        {
            return GetAspectRatio(Screen.width, Screen.height, false) == new Vector2(16f, 9f);
        }

        /// <summary>
        /// 16:10 reduces to 8:5.
        /// </summary>
        public static bool isSixteenTenAspect()
        {
            return GetAspectRatio(Screen.width, Screen.height, false) == new Vector2(8f, 5f);
        }

        #endregion

        #region table seats

        /// <summary>
        /// Maps the ascending list of the four seats still at the table to its enum value, for
        /// example [0, 1, 3, 4] to _0_1_3_4.
        /// </summary>
        public static TablePossibilityForFour getTablePossibilityForFour(List<int> availableIdx)
        {
            return (TablePossibilityForFour)Enum.Parse(typeof(TablePossibilityForFour), "_" + string.Join("_", availableIdx));
        }

        /// <summary>
        /// Maps the ascending list of the three seats still at the table to its enum value, for
        /// example [0, 2, 4] to _0_2_4.
        /// </summary>
        public static TablePossibilityForThree getTablePossibilityForThree(List<int> availableIdx)
        {
            return (TablePossibilityForThree)Enum.Parse(typeof(TablePossibilityForThree), "_" + string.Join("_", availableIdx));
        }

        #endregion

        #region daily challenge

        /// <summary>
        /// Number of the weekday named like DayOfWeek.ToString(), from 1 to 7. With
        /// startFromMonday Monday is 1 and Sunday 7; otherwise Sunday is 1 and Saturday 7. The
        /// value names the day's deck file, for example "1_deck".
        /// </summary>
        public static int getCurrentDayWeekValue(string dayOfWeekName, bool startFromMonday)
        {
            int day = (int)(DayOfWeek)Enum.Parse(typeof(DayOfWeek), dayOfWeekName);
            if (startFromMonday)
            {
                return day == 0 ? 7 : day;
            }
            return day + 1;
        }

        /// <summary>
        /// Each weekday value (1 to 7) plays its own hand type, in the order of the enum.
        /// </summary>
        public static TennesseHandHelper.GameHandType getDailyHandType(int dayWeekValue)
        {
            switch (dayWeekValue)
            {
                case 1:
                    return TennesseHandHelper.GameHandType._222;
                case 2:
                    return TennesseHandHelper.GameHandType._223;
                case 3:
                    return TennesseHandHelper.GameHandType._321;
                case 4:
                    return TennesseHandHelper.GameHandType._322;
                case 5:
                    return TennesseHandHelper.GameHandType._123;
                case 6:
                    return TennesseHandHelper.GameHandType._124;
                default:
                    return TennesseHandHelper.GameHandType._421;
            }
        }

        /// <summary>
        /// False once a daily challenge was started today (see setStartedDailyChallenge).
        /// </summary>
        public static bool canPlayDailyChallenge()
        {
            return PlayerPrefs.GetString("DAILY_CHALLENGE_STARTED") != DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Stores today's date, so the lobby's daily challenge button stays off until tomorrow.
        /// </summary>
        public static void setStartedDailyChallenge()
        {
            PlayerPrefs.SetString("DAILY_CHALLENGE_STARTED", DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        }

        #endregion

        public static void SetCustomInteractableButton(Button button, bool interactable)
        {
            button.interactable = interactable;
        }

        #region sharing

        /// <summary>
        /// Opens the mail app with a new message; an empty to leaves the recipient to the user.
        /// </summary>
        public static void SendEmail(string to, string subject, string body)
        {
            Application.OpenURL("mailto:" + to + "?subject=" + Uri.EscapeDataString(subject) + "&body=" + Uri.EscapeDataString(body));
        }

        public static void SendSMS(string body)
        {
            Application.OpenURL("sms:?body=" + Uri.EscapeDataString(body));
        }

        /// <summary>
        /// Shares the subject and the text, on two lines, through WhatsApp.
        /// </summary>
        public static void sendWAMessage(string subject, string text)
        {
            Application.OpenURL("https://api.whatsapp.com/send?text=" + Uri.EscapeDataString(subject + "\n" + text));
        }

        #endregion

        #region game server

        /// <summary>
        /// Posts one line of the game's log to the server. The reply is not used.
        /// </summary>
        public static IEnumerator logDataOnWebserver(string data)
        {
            WWWForm form = new WWWForm();
            form.AddField("data", data);
            WWW www = new WWW("https://game-server.example/scripts/log_data.php", form);
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.Log("logDataOnWebserver : " + www.error);
            }
        }

        /// <summary>
        /// Asks the server to mail the lines, joined one per line, to the address to. cc, bcc and
        /// attachment are not sent; every caller passes null.
        /// </summary>
        public static IEnumerator sendEMailPhp(string to, string subject, string[] lines, object cc, string from, object bcc, object attachment)
        {
            WWWForm form = new WWWForm();
            form.AddField("to", to);
            form.AddField("subject", subject);
            form.AddField("body", string.Join("\n", lines));
            form.AddField("from", from);
            WWW www = new WWW("https://game-server.example/scripts/send_mail.php", form);
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.Log("sendEMailPhp : " + www.error);
            }
        }

        #endregion
    }
}
