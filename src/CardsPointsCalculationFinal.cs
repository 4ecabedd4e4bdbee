/*
 * Classifies a list of BBcard as poker hands, with one public check per hand type. Each check
 * returns whether the hand is present and passes back, through out parameters, the cards that make
 * it and rank values for comparing hands. Grouping by rank, by suit and into runs of ranks is left
 * to cardsCheckingController. The checks here sort those results, choose the best group and trim
 * it to the cards of the hand. The code treats a cardValue.y of 1 as the ace, which cardValueAce.y
 * ranks as 14, so several checks re-sort by cardValueAce when an ace falls to the end of a
 * descending list. No public check calls another, and none keeps state between calls beyond the
 * logging flags.
 */
using GallaDex.CardsUtility;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CardsPointsCalculationFinal : MonoBehaviour
{
    /// <summary>
    /// Every public check calls into this controller, so it must be assigned before any check runs.
    /// </summary>
    public CardsCheckingController cardsCheckingController;

    public string debugString = "";




    /// <summary>
    /// Each of these flags gates the extra log loops of one hand check. Those loops print only when
    /// generalLog is also true, so a flag alone never produces output.
    /// </summary>
    public bool logRoyalFlush = true;
    public bool logPoker= true;
    public bool logFullHouse = true;
    public bool logFlush = true;
    public bool logStraight = true;
    public bool logtris= true;
    public bool logTwoPair= true;

    /// <summary>
    /// Master switch for all Debug.Log output here. The per-hand flags above only add to what this
    /// allows.
    /// </summary>
    public bool generalLog = false;


    /// <summary>
    /// Reports a single pair. backList gets the cards of the paired rank and PairHigh gets that
    /// rank converted by getCardInRank. On false, backList is empty and PairHigh is Null.
    /// </summary>
    public bool isOnePair(List<BBcard> cards, out List<BBcard> backList, out CardsCheckingController.HighCardInRank PairHigh)
    {
        backList = new List<BBcard>();
        bool isDone = false;
        PairHigh = CardsCheckingController.HighCardInRank.Null;

        List<int> checkList = cardsCheckingController.getListOfSameRank(cards, 2, true);
        if (generalLog)
        {
            Debug.Log(cards.Count + ")-----------------isOnePair--------------1---------> checkList : " + checkList.Count);
        }

        // Only a list of exactly two entries counts. Longer lists, which the other checks read as
        // several pairs or a triple, make this return false.
        if (checkList.Count == 2)

        {
            List<BBcard> tmpCardsList = new List<BBcard>();
            tmpCardsList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkList[0]));

            backList = tmpCardsList;

            // The rank comes from cardValue.y, so an ace pair reports rank 1.
            PairHigh = cardsCheckingController.getCardInRank((int)backList[0].cardValue.y);

            isDone = true;

        }


        return isDone;

    }

    /// <summary>
    /// Reports the two best pairs: backList gets their four cards, twoPairHigh the better pair's
    /// rank and twoPairLow the other's. kicker stays 0 on every path.
    /// </summary>
    public bool isTwoPair(List<BBcard> cards, out List<BBcard> backList,
        out CardsCheckingController.HighCardInRank twoPairHigh, out CardsCheckingController.HighCardInRank twoPairLow, out int kicker)
    {
        backList = new List<BBcard>();
        bool isDone = false;
        twoPairHigh = CardsCheckingController.HighCardInRank.Null;
        twoPairLow = CardsCheckingController.HighCardInRank.Null;
        kicker = 0;
        List<int> checkList = cardsCheckingController.getListOfSameRank(cards, 2, false);
        if (generalLog)
        {
            Debug.Log(cards.Count + ")-----------------isTwoPair--------------1---------> checkList : " + checkList.Count);
        }


        // Fewer than four entries cannot hold two ranks. The switch below reads checkList as one
        // entry per paired card, stepping by two to reach each rank.
        if (checkList.Count < 4)
        {
            return isDone;
        }

        // A descending order makes index 0 the highest paired rank, except that an ace sorts last
        // as rank 1, which is handled after the switch.
        checkList = checkList.OrderByDescending(a => a).ToList();

        List<BBcard> tmpCardsList = new List<BBcard>();
        if (logTwoPair)
            foreach (int i in checkList)
            {
                if (generalLog)
                {
                    Debug.Log("------*** 2 ***------>>> isTris firstCheckList : " + i);
                }
            }
        // Picks every distinct paired rank once, for two, three or four pairs. For example,
        // [9,9,5,5,1,1] collects the cards of ranks 9, 5 and 1 in that order.
        switch (checkList.Count)
        {
            case 4:
                tmpCardsList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkList[0]));
                tmpCardsList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkList[2]));
                break;
            case 6:
                tmpCardsList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkList[0]));
                tmpCardsList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkList[2]));
                tmpCardsList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkList[4]));
                break;
            case 8:
                tmpCardsList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkList[0]));
                tmpCardsList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkList[2]));
                tmpCardsList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkList[4]));
                tmpCardsList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkList[6]));
                break;
        }



        // When the last card is an ace, the list is re-sorted by cardValueAce.y so the aces move
        // to the front. Example: pairs 9, 5 and ace give [9,9,5,5,A,A], which becomes
        // [A,A,9,9,5,5].
        if (tmpCardsList[tmpCardsList.Count - 1].cardValue.y == 1)
        {
            tmpCardsList = tmpCardsList.OrderByDescending(o => o.cardValueAce.y).ToList();
        }

        // Only the first four cards are kept, so with three or four pairs the lowest pairs are
        // dropped. In the example above the aces and nines remain.
        backList.Add(tmpCardsList[0]);
        backList.Add(tmpCardsList[1]);
        backList.Add(tmpCardsList[2]);
        backList.Add(tmpCardsList[3]);

        // backList[0] and backList[2] each start a pair, so they give the higher and the lower
        // pair rank.
        twoPairHigh = cardsCheckingController.getCardInRank((int)backList[0].cardValue.y);
        twoPairLow = cardsCheckingController.getCardInRank((int)backList[2].cardValue.y);

        if (logTwoPair)
            foreach (BBcard i in tmpCardsList)
            {
                if (generalLog)
                {
                    Debug.Log("------*** 3 ***------>>> isTris tmpCardsList : " + tmpCardsList.Count + " : " + i.cardValue);
                }
            }


        if (logTwoPair)
            foreach (BBcard i in backList)
            {
                if (generalLog)
                {
                    Debug.Log("------*** 4 ***------>>> isTris tmpCardsList : " + backList.Count + " : " + i.cardValue);
                }
            }


        isDone = true;

        return isDone;

    }


    /// <summary>
    /// Reports three of a kind. backList gets the cards of that rank and trisHighCard the rank from
    /// getCardInRank.
    /// </summary>
    public bool isTris(List<BBcard> cards, out List<BBcard> backList, out CardsCheckingController.HighCardInRank trisHighCard)
    {
        backList = new List<BBcard>();
        bool isDone = false;
        trisHighCard = CardsCheckingController.HighCardInRank.Null;
        List<int> checkList = cardsCheckingController.getListOfSameRank(cards, 3, false);
        if (generalLog)
        {
            Debug.Log("---------*****-----isTris------->>>> firstCheckList : " + checkList.Count);
        }

        // Anything but exactly three entries returns false. A hand with two triples gives six
        // entries and is left to isFullHouse.
        if (checkList.Count != 3)
        {
            return isDone;
        }

        checkList = checkList.OrderByDescending(a => a).ToList();

        if (logtris)
        {
            foreach (int i in checkList)
            {
                if (generalLog)
                {
                    Debug.Log("------*** 1 ***------>>> isTris firstCheckList : " + i);
                }
            }
        }

        // Every card of the matched rank is taken from the hand, so backList holds the triple
        // itself.
        List<BBcard> tmpCardsList = cardsCheckingController.getCardsListFromSameRank(cards, checkList[0]);

        if (logtris)
            foreach (BBcard i in tmpCardsList)
            {
                if (generalLog)
                {
                    Debug.Log("------*** 2 ***------>>> isTris tmpCardsList : " + tmpCardsList.Count + " : " + i.cardValue);
                }
            }

        backList = tmpCardsList;
        trisHighCard = cardsCheckingController.getCardInRank(checkList[0]);

        isDone = true;

        return isDone;
    }

    /// <summary>
    /// Reports a straight. backList gets five cards from highest to lowest, and straightHighCard
    /// the rank that tops the straight.
    /// </summary>
    public bool isStraight(List<BBcard> cards, out List<BBcard> backList, out CardsCheckingController.HighCardInRank straightHighCard)
    {
        backList = new List<BBcard>();
        bool isDone = false;
        straightHighCard = CardsCheckingController.HighCardInRank.Null;
        List<int> tmpCheckListRankSeq = null;
        int rankMax;
        // The returned count must reach five for a straight. tmpCheckListRankSeq receives the
        // ranks that are then matched against the hand.
        int firstTmpCheck = cardsCheckingController.getMAXListOfRankSequence(cards, out rankMax, out tmpCheckListRankSeq);
        if (generalLog)
        {
            Debug.Log("---------** 0 ***-----isStraight------->>>> firstTmpCheck : " + firstTmpCheck);
        }

        if (firstTmpCheck < 5)
        {
            return isDone;
        }

        // A descending order makes the first five ranks the highest straight when the run is
        // longer than five.
        List<int> tmpCheckListRankSeqOrdered = tmpCheckListRankSeq.OrderByDescending(a => a).ToList();


        if (logStraight)
            foreach (int i in tmpCheckListRankSeqOrdered)
            {
                if (generalLog)
                {
                    Debug.Log("------*** 1 ***------>>> isStraight tmpCheckListRankSeqOrdered : " + i);
                }
            }
        // Takes one card per rank in the same order. When a rank has several cards only the first
        // found is used, so duplicates never reach backList.
        List<BBcard> tmpCardsList = getCardsFromRankSequnce(cards, tmpCheckListRankSeqOrdered);

        if (logStraight)
            foreach (BBcard i in tmpCardsList)
            {
                if (generalLog)
                {
                    Debug.Log("------*** 2 ***------>>> isStraight tmpCardsList : " + tmpCardsList.Count + " : " + i.cardValue);
                }
            }


        // A run with 13 first and 1 last is read as ace-high: the ace, which sorts last as rank 1,
        // moves to the front. Example: ranks [13,12,11,10,1] give backList in the order 1, 13, 12,
        // 11, 10 and straightHighCard from rank 1.
        if (tmpCheckListRankSeqOrdered[0] == 13 && tmpCheckListRankSeqOrdered[tmpCheckListRankSeqOrdered.Count-1] == 1)
        {
            
                straightHighCard = cardsCheckingController.getCardInRank(1);
                backList.Add(tmpCardsList[tmpCardsList.Count - 1]);
                backList.Add(tmpCardsList[0]);
                backList.Add(tmpCardsList[1]);
                backList.Add(tmpCardsList[2]);
                backList.Add(tmpCardsList[3]);
            
        }
        else
        {
            
                // Otherwise the first five cards of the descending run form the straight, and its
                // top card gives the high rank. Example: a run 9 to 4 keeps 9, 8, 7, 6, 5.
                straightHighCard = cardsCheckingController.getCardInRank((int)tmpCardsList[0].cardValue.y);
                backList.Add(tmpCardsList[0]);
                backList.Add(tmpCardsList[1]);
                backList.Add(tmpCardsList[2]);
                backList.Add(tmpCardsList[3]);
                backList.Add(tmpCardsList[4]);
            
        }


        isDone = true;

        return isDone;
    }

    /// <summary>
    /// Reports a flush. backList gets the five highest cards of the suit, flushHighCard the top
    /// card's rank and cardsValue all five ranks in order. kicker and kickerCard stay Null and null
    /// on every path.
    /// </summary>
    public bool isFlush(List<BBcard> cards, out List<BBcard> backList, out CardsCheckingController.HighCardInRank flushHighCard,
        out CardsCheckingController.HighCardInRank kicker, out BBcard kickerCard,
        out List<CardsCheckingController.HighCardInRank> cardsValue)
    {
        bool isDone = false;
        backList = new List<BBcard>();
        flushHighCard = CardsCheckingController.HighCardInRank.Null;
        kicker = CardsCheckingController.HighCardInRank.Null;
        kickerCard = null;
        cardsValue = new List<CardsCheckingController.HighCardInRank>();
        // The returned value is compared as the most cards sharing one suit, so it must reach
        // five.
        int suitMax = cardsCheckingController.getMAXListOfSuit(cards);

        if (generalLog)
        {
            Debug.Log("-----------isFlush---------->>>>  cards : " + cards.Count + " suits : " + suitMax);
        }

        if (suitMax < 5)  // No Flush!
        {
            return isDone;
        }

        // The first entry of this list is used as the suit value, matched against cardValue.x.
        List<int> checkFlushInt = cardsCheckingController.getListOfSameSuit(cards, 5);

        if (logFlush)
            foreach (int i in checkFlushInt)
            {
                if (generalLog)
                {
                    Debug.Log("isFlush *** 1 *** >>>>>>>>>>>>>>>>> checkFlush checkFlushInt : " + checkFlushInt.Count + " : " + i);
                }
            }
        // Takes every card of that suit, so more than five may be gathered before the list is
        // trimmed.
        List<BBcard> data1 = cards.FindAll(item => item.cardValue.x == checkFlushInt[0]);


        data1 = data1.OrderByDescending(o => o.cardValue.y).ToList();

        if (logFlush)
            foreach (BBcard i in data1)
            {
                if (generalLog)
                {
                    Debug.Log("isFlush *** 2 *** >>>>>>>>>>>>>>>>> checkFlush tmpCardsAllSameSuite : " + data1.Count + " : " + i.cardValue);
                }
            }

        // A descending sort by cardValue.y leaves an ace last as rank 1. Re-sorting by
        // cardValueAce.y puts it first. Example: suit ranks 12, 9, 7, 4, 2 and 1 become A, 12, 9,
        // 7, 4, 2, so the top five are A, 12, 9, 7, 4.
        if (data1[data1.Count - 1].cardValue.y == 1)
        {
            data1 = data1.OrderByDescending(o => o.cardValueAce.y).ToList();
        }


        // Only the first five cards are kept, dropping the lowest cards of a suit that has six or
        // more.
        backList.Add(data1[0]);
        backList.Add(data1[1]);
        backList.Add(data1[2]);
        backList.Add(data1[3]);
        backList.Add(data1[4]);

        // flushHighCard reads cardValue.y, so an ace-high flush reports rank 1.
        flushHighCard = cardsCheckingController.getCardInRank((int)data1[0].cardValue.y);

        cardsValue.Add(cardsCheckingController.getCardInRank((int)data1[0].cardValue.y));
        cardsValue.Add(cardsCheckingController.getCardInRank((int)data1[1].cardValue.y));
        cardsValue.Add(cardsCheckingController.getCardInRank((int)data1[2].cardValue.y));
        cardsValue.Add(cardsCheckingController.getCardInRank((int)data1[3].cardValue.y));
        cardsValue.Add(cardsCheckingController.getCardInRank((int)data1[4].cardValue.y));


        if (logFlush)
            foreach (CardsCheckingController.HighCardInRank i in cardsValue)
            {
                int iConverted = (int)i;
                if (generalLog)
                {
                    Debug.Log("isFlush *** 3 *** >>>>>>>>>>>>>>>>> checkFlush cardsValue : " + cardsValue.Count + " : " + iConverted);
                }
            }


        isDone = true;

        return isDone;
    }

    /// <summary>
    /// Reports a full house. backList gets the triple's cards followed by the pair's. trisHighCard
    /// and pairHighCard are plain rank numbers, not HighCardInRank values, and stay 0 when false is
    /// returned.
    /// </summary>
    public bool isFullHouse(List<BBcard> cards, out List<BBcard> backList, out int trisHighCard, out int pairHighCard)
    {
        backList = new List<BBcard>();

        trisHighCard = 0;
        pairHighCard = 0;

        if (generalLog)
        {
            Debug.Log("------*** 1 ***------>>> isFullHouse cards.Count : " + cards.Count);
        }
        List<int> checkTris = cardsCheckingController.getListOfSameRank(cards, 3, false);

        if (logFullHouse)
            foreach (int i in checkTris)
            {
                if (generalLog)
                {
                    Debug.Log("isFullHouse  *** 2 *** >>>>>>>>>>>>>>>>checkTris : " + checkTris.Count + " : " + i);
                }
            }

        // Without at least one triple there is no full house.
        if (checkTris.Count < 3)
        {
            return false;
        }
        List<BBcard> cleanedList = new List<BBcard>();
        List<int> checkPair = new List<int>();

        // With one triple, its rank is removed before searching for a pair, so the triple's own
        // cards cannot count as the pair. With two or three triples (six or nine entries) pairs
        // are searched in the full hand, and the cases below choose among the triples directly.
        if (checkTris.Count != 9 && checkTris.Count != 6)
        {
            cleanedList = cardsCheckingController.getCardsListExcludingRank(cards, checkTris);

            if (logFullHouse)
                foreach (BBcard i in cleanedList)
                {
                    if (generalLog)
                    {
                        Debug.Log("isFullHouse  *** 3 *** >>>>>>>>>>>>>>>> cleanedList : " + i.cardValue + " : " + i.cardValueAce);
                    }
                }

            // The pair search runs on the hand without the triple's rank, so checkPair refers only
            // to other ranks.
            checkPair = cardsCheckingController.getListOfSameRank(cleanedList, 2, true);

            if (logFullHouse)
                foreach (int i in checkPair)
                {
                    if (generalLog)
                    {
                        Debug.Log("isFullHouse  *** 4 *** >>>>>>>>>>>>>>>>checkPair : " + checkPair.Count + " : " + i);
                    }
                }
        }
        else
        {
            checkPair = cardsCheckingController.getListOfSameRank(cards, 2, false);

            if (logFullHouse)
                foreach (int i in checkPair)
                {
                    if (generalLog)
                    {
                        Debug.Log("isFullHouse  *** (2)4 *** >>>>>>>>>>>>>>>>checkPair : " + checkPair.Count + " : " + i);
                    }
                }
        }

        // A triple with no pair rank fails here.
        if (checkPair.Count < 2)
            return false;

        // Branches on how many triples were found: one, two or three.
        switch (checkTris.Count)
            {
            case 3:

                backList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkTris[0]));
                trisHighCard = checkTris[0];

                // With one triple, the pair comes from the remaining pair ranks: two entries mean
                // a single pair, four or six mean several to choose from.
                switch (checkPair.Count)
            {
                case 2:

                    backList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkPair[0]));
                    pairHighCard = checkPair[0];
                    break;
                    case 4:
                case 6:
                        List<int> checkPairOrdered = checkPair.OrderByDescending(a => a).ToList();

                        if (logFullHouse)
                        foreach (int i in checkPairOrdered)
                        {
                            if (generalLog)
                            {
                                Debug.Log("isFullHouse  *** 5 *** >>>>>>> CASE 3 / 4 >>>>>>>>>checkPair : " + checkPairOrdered.Count + " : " + i);
                            }
                        }

                    // An ace pair sorts last as rank 1 but outranks the others, so it is chosen
                    // over checkPairOrdered[0]. Example: pairs 12 and 1 give [12,12,1,1] and the
                    // aces are used.
                    if (checkPairOrdered[checkPairOrdered.Count-1] == 1)
                    {
                            backList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkPairOrdered[checkPairOrdered.Count - 1]));
                            pairHighCard = checkPairOrdered[checkPairOrdered.Count - 1];
                    }
                    else
                    {
                            backList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkPairOrdered[0]));
                            pairHighCard = checkPairOrdered[0];
                    }

                    break;
            }


            break;

            // Two triples: the better one is kept whole, and the pair is taken from the other
            // cards.
            case 6:
                    List<int> checkTrisOrdered = checkTris.OrderByDescending(a => a).ToList();

                    if (logFullHouse)
                    foreach (int i in checkTrisOrdered)
                    {
                        if (generalLog)
                        {
                            Debug.Log("isFullHouse  *** 6 *** >>>>>>> CASE TRIS = 6 >>>>>>>>>checkTrisOrdered : " + checkTrisOrdered.Count + " : " + i);
                        }
                    }

                List<BBcard> cleanedCards = new List<BBcard>();
                List<int> checkPairFinal = new List<int>();


                // An ace triple sorts last as rank 1 but is the best triple, so it becomes the
                // tris. Example: triples 7 and 1 give [7,7,7,1,1,1], the aces are taken, and the
                // pair comes from the sevens.
                if (checkTrisOrdered[checkTrisOrdered.Count-1] == 1)
                    {
                        backList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkTrisOrdered[checkTrisOrdered.Count-1]));
                        trisHighCard = 1;


                        List<int> tmpInt = new List<int>();
                        tmpInt.Add(1);
                                                          

                        // Removing rank 1 leaves the other triple, which the pair search then
                        // returns as a pair rank.
                        cleanedCards = cardsCheckingController.getCardsListExcludingRank(cards, tmpInt);

                        checkPairFinal = cardsCheckingController.getListOfSameRank(cleanedCards, 2, false);

                        checkPairFinal = checkPairFinal.OrderByDescending(a => a).ToList();


                        // Only the first two of those cards are wanted, because
                        // getCardsListFromSameRank returns every card of that rank.
                        backList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkPairFinal[0]).Take(2));
                        pairHighCard = checkPairFinal[0];
                    }
                else 
                    {

                        // Without aces, index 0 is the higher triple.
                        backList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkTrisOrdered[0]));
                        trisHighCard = checkTrisOrdered[0];

                        List<int> tmpInt2 = new List<int>();
                        tmpInt2.Add(checkTrisOrdered[0]);

                        // Removing the chosen triple's rank keeps its cards out of the pair
                        // search.
                        cleanedCards = cardsCheckingController.getCardsListExcludingRank(cards, tmpInt2);

                        if (logFullHouse)
                            foreach (BBcard i in cleanedCards)
                            {
                                if (generalLog)
                                {
                                    Debug.Log("isFullHouse  *** 8 *** >>>>>>> CASE TRIS = 6 >>>>>>>>>cleanedInt : " + cleanedCards.Count + " : " + i.cardValue);
                                }
                            }

                        checkPairFinal = cardsCheckingController.getListOfSameRank(cleanedCards, 2, false);

                        if (logFullHouse)
                            foreach (int i in checkPairFinal)
                            {
                                if (generalLog)
                                {
                                    Debug.Log("isFullHouse  *** 9 *** >>>>>>> CASE TRIS = 6 >>>>>>>>>checkPairFinal : " + checkPairFinal.Count + " : " + i);
                                }
                            }

                        checkPairFinal = checkPairFinal.OrderByDescending(a => a).ToList();

                        if (logFullHouse)
                            foreach (int i in checkPairFinal)
                            {
                                if (generalLog)
                                {
                                    Debug.Log("isFullHouse  *** 10 *** >>>>>>> CASE TRIS = 6 >>>>>>>>>checkPairFinal ORDERED: " + checkPairFinal.Count + " : " + i);
                                }
                            }

                        // If the best remaining pair is an ace pair, every card of rank 1 is added
                        // with no Take(2).
                        if (checkPairFinal[checkPairFinal.Count -1] == 1)
                        {
                            backList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, 1));
                            pairHighCard = 1;
                        }
                        else
                        {
                            // Take(2) matters when the chosen rank is the lower triple, which
                            // would otherwise add three cards. Example: triples 11 and 6 give a
                            // tris of 11 and two of the three 6s.
                            backList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkPairFinal[0]).Take(2));
                            pairHighCard = checkPairFinal[0];
                        }
                    }
                    break;


                // Three triples: the best one forms the tris, and two cards of the next best form
                // the pair.
                case 9:
                    List<int> checkTrisOrderedNine = checkTris.OrderByDescending(a => a).ToList();

                    if (logFullHouse)
                        foreach (int i in checkTrisOrderedNine)
                        {
                            if (generalLog)
                            {
                                Debug.Log("isFullHouse  *** 11 *** >>>>>>> CASE TRIS = 6 >>>>>>>>>checkTrisOrderedNine : " + checkTrisOrderedNine.Count + " : " + i);
                            }
                        }

                    // When the lowest entry is 1, the aces form the tris and the highest other
                    // triple gives the pair. RemoveAt(5) drops the sixth card so five remain.
                    if (checkTrisOrderedNine[checkTrisOrderedNine.Count-1] == 1)
                    {
                        backList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, 1));
                        backList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkTrisOrderedNine[0]));
                        backList.RemoveAt(5);

                        trisHighCard = 1;
                        pairHighCard = checkTrisOrderedNine[0];
                    }
                    else
                    {
                        // Index 3 is the first entry of the second-highest triple. Example:
                        // triples 12, 8 and 4 give twelve at [0] and eight at [3]. backList
                        // becomes three 12s and three 8s, and RemoveAt(5) leaves 12, 12, 12, 8, 8.
                        backList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkTrisOrderedNine[0]));
                        backList.AddRange(cardsCheckingController.getCardsListFromSameRank(cards, checkTrisOrderedNine[3]));
                        backList.RemoveAt(5);

                        trisHighCard = checkTrisOrderedNine[0];
                        pairHighCard = checkTrisOrderedNine[3];
                    }

                    break;
            }



        // Every path past the two guards returns true.
        return true;
    }

    /// <summary>
    /// Reports four of a kind, returning the cards of that rank in backList.
    /// </summary>
    public bool isPoker(List<BBcard> cards, out List<BBcard> backList)
    {
        bool isDone = false;
        // Unlike the other checks, which start with an empty list, backList stays null whenever
        // this returns false.
        backList = null;

        if (logPoker)
            if (generalLog)
            {
                Debug.Log("------1------>>> checkPoker ");
            }

        List<int> checkPoker = cardsCheckingController.getListOfSameRank(cards, 4, false);

        // Fewer than four entries cannot hold four cards of one rank.
        if (checkPoker.Count < 4)
        {
            isDone = false;
            return isDone;
        }

        if (logPoker)
            foreach (int i in checkPoker)
            {
                if (generalLog)
                {
                    Debug.Log("------*** 2 ***------>>> checkPoker checkPoker : " + i + " count : " + checkPoker.Count);
                }
            }


        // Four entries mean one four of a kind. Eight mean two, and any other count leaves isDone
        // false.
        switch (checkPoker.Count)
        {
            case 4:

                backList = cardsCheckingController.getCardsListFromSameRank(cards, checkPoker[0]);
                isDone = true;

                if (logPoker)
                    if (generalLog)
                    {
                        Debug.Log("******* GOT POKER ********");
                    }
                break;

            case 8:
                List<int> tmpCheckListRankSeqOrdered = checkPoker.OrderByDescending(a => a).ToList();

                if (logPoker)
                    foreach (int i in tmpCheckListRankSeqOrdered)
                    {
                        if (generalLog)
                        {
                            Debug.Log("------*** 2 ***------>>> checkPoker tmpCheckListRankSeqOrdered : " + i + " count : " + tmpCheckListRankSeqOrdered.Count);
                        }
                    }


                // With two fours of a kind, an ace set sorts last as rank 1 but is preferred.
                // Otherwise the higher rank at index 0 wins. Example: [6,6,6,6,1,1,1,1] returns
                // the aces.
                if (tmpCheckListRankSeqOrdered[tmpCheckListRankSeqOrdered.Count-1] == 1)
                {
                    backList = cardsCheckingController.getCardsListFromSameRank(cards, tmpCheckListRankSeqOrdered[tmpCheckListRankSeqOrdered.Count-1]);
                }
                else
                {
                    backList = cardsCheckingController.getCardsListFromSameRank(cards, tmpCheckListRankSeqOrdered[0]);
                }
                isDone = true;

                if (logPoker)
                    if (generalLog)
                    {
                        Debug.Log("******* GOT POKER ********");
                    }
                break;
        }

        return isDone;
    }


    /// <summary>
    /// Returns true for both a royal flush and a straight flush. isStraightFlush tells them apart:
    /// it is false for the royal and true for any lower straight flush.
    /// </summary>
    public bool isRoyalFlush(List<BBcard> cards, out List<BBcard> backList, out bool isStraightFlush)
    {
        bool isDone = false;
        backList = new List<BBcard>();
        isStraightFlush = false;
        List<int> tmpCheckListRankSeq = null;
        int rankMax;
        int firstTmpCheck = cardsCheckingController.getMAXListOfRankSequence(cards, out rankMax, out tmpCheckListRankSeq);

        int suitMax = cardsCheckingController.getMAXListOfSuit(cards);

        if (logRoyalFlush)
            if (generalLog)
            {
                Debug.Log("------*** 1 ***------>>> isRoyalFlush ranckSeq : " + firstTmpCheck + " suitSeq : " + suitMax);
            }

        // Both at least five cards of one suit and a rank run of five are needed before any cards
        // are matched.
        if (suitMax < 5)
        {
            isDone = false;
            return isDone;
        }
        if (firstTmpCheck < 5)
        {
            isDone = false;
            return isDone;
        }

        List<int> tmpCheckListRankSeqOrdered = tmpCheckListRankSeq.OrderByDescending(a => a).ToList();

        // getListOfSameSuit is called with suitMax, and its first entry is used as the suit to
        // match.
        List<int> tmpCheckListSuit = cardsCheckingController.getListOfSameSuit(cards, suitMax);

        if (logRoyalFlush)
            foreach (int i in tmpCheckListRankSeqOrdered)
            {
                if (generalLog)
                {
                    Debug.Log("------*** 2 ***------>>> isRoyalFlush tmpCheckListRankSeqOrdered : " + i);
                }
            }

        if (logRoyalFlush)
            foreach (int i in tmpCheckListSuit)
            {
                if (generalLog)
                {
                    Debug.Log("------*** 3 ***------>>> isRoyalFlush tmpCheckListSuit : " + i);
                }
            }

        // Collects, in run order, the cards whose rank is in the run and whose suit matches. Ranks
        // missing in that suit are skipped, so the result can be shorter than the run.
        List<BBcard> tmpData = getCardsFromRankSequnceAndSameSuit(cards, tmpCheckListRankSeqOrdered, tmpCheckListSuit[0]);

        if (logRoyalFlush)
            foreach (BBcard i in tmpData)
            {
                if (generalLog)
                {
                    Debug.Log("------*** 4 ***------>>> isRoyalFlush tmpData : " + i.cardValue + " Ace : " + i.cardValueAce);
                }
            }

        // Fewer than five suited cards along the run cannot form a straight flush.
        if (tmpData.Count < 5)
        {
            isDone = false;
            return isDone;
        }


        // Only the first five cards are compared, using cardValueAce.y, so an ace counts as 14
        // here.
        if (tmpData[0].cardValueAce.y == 14f &&
            tmpData[1].cardValueAce.y == 13f &&
            tmpData[2].cardValueAce.y == 12f &&
            tmpData[3].cardValueAce.y == 11f &&
            tmpData[4].cardValueAce.y == 10f)
        {
            isDone = true;
            isStraightFlush = false;
        }
        else if (tmpData[0].cardValueAce.y == 13f &&
            tmpData[1].cardValueAce.y == 12f &&
            tmpData[2].cardValueAce.y == 11f &&
            tmpData[3].cardValueAce.y == 10f &&
            tmpData[4].cardValueAce.y == 9f ||

            tmpData[0].cardValueAce.y == 12f &&
            tmpData[1].cardValueAce.y == 11f &&
            tmpData[2].cardValueAce.y == 10f &&
            tmpData[3].cardValueAce.y == 9f &&
            tmpData[4].cardValueAce.y == 8f ||

            tmpData[0].cardValueAce.y == 11f &&
            tmpData[1].cardValueAce.y == 10f &&
            tmpData[2].cardValueAce.y == 9f &&
            tmpData[3].cardValueAce.y == 8f &&
            tmpData[4].cardValueAce.y == 7f ||

            tmpData[0].cardValueAce.y == 10f &&
            tmpData[1].cardValueAce.y == 9f &&
            tmpData[2].cardValueAce.y == 8f &&
            tmpData[3].cardValueAce.y == 7f &&
            tmpData[4].cardValueAce.y == 6f ||

            tmpData[0].cardValueAce.y == 9f &&
            tmpData[1].cardValueAce.y == 8f &&
            tmpData[2].cardValueAce.y == 7f &&
            tmpData[3].cardValueAce.y == 6f &&
            tmpData[4].cardValueAce.y == 5f ||

            tmpData[0].cardValueAce.y == 8f &&
            tmpData[1].cardValueAce.y == 7f &&
            tmpData[2].cardValueAce.y == 6f &&
            tmpData[3].cardValueAce.y == 5f &&
            tmpData[4].cardValueAce.y == 4f ||

            tmpData[0].cardValueAce.y == 7f &&
            tmpData[1].cardValueAce.y == 6f &&
            tmpData[2].cardValueAce.y == 5f &&
            tmpData[3].cardValueAce.y == 4f &&
            tmpData[4].cardValueAce.y == 3f ||

            tmpData[0].cardValueAce.y == 6f &&
            tmpData[1].cardValueAce.y == 5f &&
            tmpData[2].cardValueAce.y == 4f &&
            tmpData[3].cardValueAce.y == 3f &&
            tmpData[4].cardValueAce.y == 2f ||

            tmpData[0].cardValueAce.y == 5f &&
            tmpData[1].cardValueAce.y == 4f &&
            tmpData[2].cardValueAce.y == 3f &&
            tmpData[3].cardValueAce.y == 2f &&
            tmpData[4].cardValueAce.y == 14f
            )
        {
            // Covers every five-card descending run from 13 down to the 5-high run. In that last
            // run the ace sits last: the ranks [5,4,3,2,1] are matched by cardValue.y, and the
            // ace's cardValueAce.y is 14.
            isDone = true;
            isStraightFlush = true;
        }
        else
        {
            // Five or more suited cards that are not five in a row at the front of the list give
            // false.
            isDone = false;
        }


        // Lists of six to nine cards are cut back to their first five by removing index 5
        // repeatedly.
        if (tmpData.Count > 5)
        {
            switch (tmpData.Count)
            {
                case 6:
                    tmpData.RemoveAt(5);
                    break;
                case 7:
                    tmpData.RemoveAt(5);
                    tmpData.RemoveAt(5);
                    break;
                case 8:
                    tmpData.RemoveAt(5);
                    tmpData.RemoveAt(5);
                    tmpData.RemoveAt(5);
                    break;
                case 9:
                    tmpData.RemoveAt(5);
                    tmpData.RemoveAt(5);
                    tmpData.RemoveAt(5);
                    tmpData.RemoveAt(5);
                    break;
            }
        }

        // backList is set even when isDone is false, so callers need the return value before
        // trusting it.
        backList = tmpData;

        return isDone;
    }

    /// <summary>
    /// Returns a new list with every occurrence of toExclude removed. Other values keep their order
    /// and duplicates, and an empty origin gives an empty list.
    /// </summary>
    private List<int> getIntListExludingRank(List<int> origin, int toExclude)
    {
        List<int> cleanedList = new List<int>();
        foreach (int i in origin)
        {
            if (i != toExclude)
            {
                cleanedList.Add(i);
            }
        }

        return cleanedList;


    }


    /// <summary>
    /// True when every card's cardValue.x equals suitToCheck. The loop stops at the first mismatch,
    /// and an empty list gives true.
    /// </summary>
    private bool isRankSequenseSameSuit(List<BBcard> data, int suitToCheck)
    {
        bool isSameSuit = true;

        foreach (BBcard i in data)
        {
            if (i.cardValue.x != suitToCheck)
            {
                isSameSuit = false;
                break;
            }
        }

        return isSameSuit;
    }

    /// <summary>
    /// Maps each rank in order to one card of the hand. dataOrderedDescending must hold at least
    /// one entry, since its first element is read before any loop.
    /// </summary>
    private List<BBcard> getCardsFromRankSequnce(List<BBcard> allCards, List<int> dataOrderedDescending)
    {
        List<BBcard> resultData = new List<BBcard>();

        // A leading 14 means the ranks use the ace-high scale, so cards are matched on
        // cardValueAce.y. Otherwise they are matched on cardValue.y.
        if (dataOrderedDescending[0] == 14)
        {
            foreach (int i in dataOrderedDescending)
            {
                // Find returns the first matching card or null. Ranks with no card are skipped, so
                // the result may be shorter than the rank list.
                BBcard tmpData = allCards.Find(item => item.cardValueAce.y == i);

                if (tmpData != null)
                {
                    resultData.Add(tmpData);
                }
            }
        }
        else
        {
            foreach (int i in dataOrderedDescending)
            {
                BBcard tmpData = allCards.Find(item => item.cardValue.y == i);

                if (tmpData != null)
                {
                    resultData.Add(tmpData);
                }
            }
        }

        return resultData;
    }

    /// <summary>
    /// Same mapping as getCardsFromRankSequnce, keeping only cards of the given suit. The suit is
    /// read from cardValueAce.x in both branches.
    /// </summary>
    private List<BBcard> getCardsFromRankSequnceAndSameSuit(List<BBcard> allCards, List<int> dataOrderedDescending, int suit)
    {
        List<BBcard> resultData = new List<BBcard>();
        foreach(int i in dataOrderedDescending)
        {
            if (generalLog)
            {
                Debug.Log("=====================================" + " : " + i);
            }
        }
        // A leading 14 selects the ace-high scale for rank matching, as in
        // getCardsFromRankSequnce.
        if (dataOrderedDescending[0] == 14)
        {
            foreach (int i in dataOrderedDescending)
            {
                BBcard tmpData = allCards.Find(item => item.cardValueAce.y == i && item.cardValueAce.x == suit);

                if (tmpData != null)
                {
                    resultData.Add(tmpData);
                }
            }
        }
        else
        {
            foreach (int i in dataOrderedDescending)
            {
                BBcard tmpData = allCards.Find(item => item.cardValue.y == i && item.cardValueAce.x == suit);

                if (tmpData != null)
                {
                    resultData.Add(tmpData);
                }
            }
        }

        return resultData;
    }


}
