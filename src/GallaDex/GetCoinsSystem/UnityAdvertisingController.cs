/*
 * Holds the ad zone identifiers and a static coin reward amount of 1000 for rewarded videos; it
 * declares no methods.
 */
using UnityEngine;
using GallaDex.CoinsSystem;
using GallaDex.LoginSystem;
using UnityEngine.UI;
using GallaDex.CardsUtility;

namespace GallaDex.GetCoinsSystem
{
    public class UnityAdvertisingController : MonoBehaviour
    {
        public const string zoneIdVideo = "video";
        public const string zoneIdrewardedVideo = "rewardedVideo";
        static CoinsSystemScriptable iap;
        public static float moneyOnRewardedVideo = 1000f;
    }
}
