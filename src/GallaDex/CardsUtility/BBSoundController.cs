using System;
using UnityEngine;

namespace GallaDex.CardsUtility
{
    /// <summary>
    /// Plays the game's sound effects through the AudioSource on the same GameObject, and holds
    /// the three background music clips the settings choose from (MUSIC_SELECTED 0 to 2).
    /// </summary>
    public class BBSoundController : MonoBehaviour
    {
        /// <summary>
        /// The game event a sound stands for, given by the calls that name one.
        /// </summary>
        public enum CustomAudioNames
        {
            Bang,
            Bing,
            Bong,
            OnPlayerSelected,
            OnAllInWarning,
            HumanFold,
            HumanRaise,
            BotFold,
            BotRaise
        }

        [Serializable]
        public class MusicContainer
        {
            public AudioClip clip_0;
            public AudioClip clip_1;
            public AudioClip clip_2;
        }

        public MusicContainer musicContainer;

        public AudioClip moveCard;
        public AudioClip cardsShuffle;
        public AudioClip pickCard;
        public AudioClip Disappeared;
        public AudioClip cleanTable;
        public AudioClip genBip;
        public AudioClip bing;
        public AudioClip bang;
        public AudioClip bong;
        public AudioClip dealerSelected;
        public AudioClip getCoins;
        public AudioClip bell;
        public AudioClip splash;
        public AudioClip youWin;
        public AudioClip youLose;
        public AudioClip chipHandle;

        /// <summary>
        /// Plays clip when sound effects are on; SOUND_ENABLED is stored inverted, so 0 (or no
        /// key) means on. With interrupt the clip still playing is cut; without it a clip still
        /// playing is left to end and this one is skipped. With logAudioName the game event
        /// named by audioName is written to the log.
        /// </summary>
        public void playClip(AudioClip clip, bool interrupt = false, bool logAudioName = false, CustomAudioNames audioName = CustomAudioNames.Bang)
        {
            if (PlayerPrefs.GetInt("SOUND_ENABLED") != 0)
            {
                return;
            }

            AudioSource audioSource = GetComponent<AudioSource>();
            if (!interrupt && audioSource.isPlaying)
            {
                return;
            }

            audioSource.Stop();
            audioSource.clip = clip;
            audioSource.Play();

            if (logAudioName)
            {
                Debug.Log("BBSoundController playClip : " + audioName);
            }
        }

        /// <summary>
        /// The short beep of a button press.
        /// </summary>
        public void playTap()
        {
            playClip(genBip, true);
        }
    }
}
