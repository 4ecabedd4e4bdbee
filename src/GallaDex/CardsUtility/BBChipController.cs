using System.Globalization;
using UnityEngine;

namespace GallaDex.CardsUtility
{
    /// <summary>
    /// Formats coin amounts for the labels and sums the chips a player holds on the table.
    /// </summary>
    public class BBChipController : MonoBehaviour
    {
        /// <summary>
        /// The text every coin label shows: a dollar sign and the amount with thousands
        /// separators, for example 20000 gives "$20,000" and 0 gives "$0". Cents are kept only
        /// when the amount has them (12.5 gives "$12.5").
        /// </summary>
        public static string getCashValueFromFloatStatic(float value)
        {
            return "$" + value.ToString("#,0.##", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Total value of the chips under this object that belong to the player at playerIdx and
        /// are still in the player's stack.
        /// </summary>
        public float getPlayerChipsFloatValue(int playerIdx)
        {
            float total = 0f;
            foreach (BBChip chip in GetComponentsInChildren<BBChip>())
            {
                if (chip.chipOwnerIndex == playerIdx && chip.chipType == BBChip.ChipType.PlayerChip)
                {
                    total += chip.chipValue;
                }
            }
            return total;
        }
    }
}
