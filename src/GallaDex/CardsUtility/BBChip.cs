/*
 * Unity component that stores a chip's category, value and owner index, with no behavior of its
 * own.
 */
using UnityEngine;

namespace GallaDex.CardsUtility
{
    public class BBChip : MonoBehaviour
    {
        public enum ChipType
        {
            PlayerChip,
            DealerChip,
            ChipOnPot,
            ChipOnPlayerIndividualPot,
            ChipOutOfGame
        }

        public ChipType chipType;

        public float chipValue = 100f;
        /// <summary>
        /// Defaults to -1, which is never a valid array or list index.
        /// </summary>
        public int chipOwnerIndex = -1;
    }
}
