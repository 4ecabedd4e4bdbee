/*
 * Holds one playing card's state as a Unity component: its face mode, a value pair with a separate
 * ace value, owner references, discard flag and table seat index. It derives the card's colour
 * once, when the component starts.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GallaDex.CardsUtility
{
    public class BBcard : MonoBehaviour
    {
        public CardFaceMode cardFaceMode;
        public CardColor cardColor;

        public Vector2 cardValue;
        public Vector2 cardValueAce;

        public Transform positionOwner;
        public List<BBcard> cardOwnerList;

        public bool isDiscarted = false;

        public int playerOwnerIdxOnTable = -1;                  // SERVE PER TOGLIERE LA CARTA SCARTATA DA CHI POSSIEDE L'INTERA MANO

        public enum CardColor
        {
            Red,
            Black
        }
        public enum CardFaceMode
        {
            FaceUp,
            FaceDown,
            Hidden
        }

        void Start()
        {
            // The x component is truncated to an int, so 4.7 matches case 4 and becomes Red. Any
            // value outside 1–4 leaves cardColor as it was before Start.
            switch ((int)cardValue.x)
            {
                case 1:
                case 4:
                    cardColor = CardColor.Red;
                    break;
                case 2:
                case 3:
                    cardColor = CardColor.Black;
                    break;

            }
        }



    }
}
