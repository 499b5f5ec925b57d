/*
 * Scores a dealt hand of Card objects for video poker and recommends which cards to hold.
 * CheckVideoPokerWin runs the detectors from the strongest hand down. It credits the first match
 * through CreditManager and records its index, 0 to 10, through SettingsManager. Detectors that
 * read Hold also dim the cards that did not make the hand. Suggest calls the same detectors with
 * Hold left false, so nothing is dimmed, then walks a fixed strategy list and calls SetHold on the
 * chosen cards at the first step that applies. Ranks are ints with the ace as 1 and suits are
 * indices 0 to 3; several maps copy the ace to slot 14 so it can close a ten-to-ace run.
 */
using System.Collections.Generic;
using UnityEngine;

public class Hand
{

    #region Check the type of Win
    /// <summary>
    /// Tests wins from best to worst and pays only the first match. That order keeps a royal flush
    /// from also paying as a straight flush, and four of a kind from paying as three of a kind.
    /// Payout is base × multiplier × Constants.MULTIPLIERS[CurrentBetMultiplier] ×
    /// Constants.DEFAULT_BET. For example, a full house with multiplier 2 and a table value of 3
    /// adds 45 × 2 × 3 × 1000 = 270000. Returns the sprite of the win, or null when nothing pays.
    /// </summary>
    public static Sprite CheckVideoPokerWin(Card[] Cards, int multiplier = 1)
    {
        // The cast to long makes the whole product long, so large bets do not wrap around in int
        // arithmetic.
        if (RoyalFlush(Cards, true))     
        {
            // The index passed to UpdateHandStatus follows the order of the tests here, from 0 for
            // a royal flush down to 10 for jacks or better.
            SettingsManager.Instance.UpdateHandStatus(0, false); 
            Debug.Log("Multiplier : " + multiplier.ToString());
            CreditManager.Instance.AddScore((long)Constants.WIN_ROYAL_FLUSH * multiplier * Constants.MULTIPLIERS[SettingsManager.CurrentBetMultiplier] * Constants.DEFAULT_BET);

            // Full house and every stronger hand also show fireworks and play their sound; flush
            // and the wins below it only credit the score and return a sprite.
            BonusManager.Instance.ShowFireWorks();
            SoundManager.PlayFireWorks();
            return SharedReferences.Instance.SpriteRoyalFlush;
        }
        else if (StraightFlush(Cards, true))
        {
            SettingsManager.Instance.UpdateHandStatus(1, false); 
            CreditManager.Instance.AddScore((long)Constants.WIN_STRAIGHT_FLUSH * multiplier * Constants.MULTIPLIERS[SettingsManager.CurrentBetMultiplier] * Constants.DEFAULT_BET);

            BonusManager.Instance.ShowFireWorks();
            SoundManager.PlayFireWorks();
            return SharedReferences.Instance.SpriteStraightFlush;
        }
        else if (FourAs(Cards, true))
        {
            SettingsManager.Instance.UpdateHandStatus(2, false); 
            CreditManager.Instance.AddScore((long)Constants.WIN_4_ACES * multiplier * Constants.MULTIPLIERS[SettingsManager.CurrentBetMultiplier] * Constants.DEFAULT_BET);

            BonusManager.Instance.ShowFireWorks();
            SoundManager.PlayFireWorks();
            return SharedReferences.Instance.SpriteFourAs;
        }
        else if (Four2s3s4s(Cards, true))
        {
            SettingsManager.Instance.UpdateHandStatus(3, false); 
            CreditManager.Instance.AddScore((long)Constants.WIN_4_2S_3S_4S * multiplier * Constants.MULTIPLIERS[SettingsManager.CurrentBetMultiplier] * Constants.DEFAULT_BET);

            BonusManager.Instance.ShowFireWorks();
            SoundManager.PlayFireWorks();
            return SharedReferences.Instance.SpriteFour2s3s4s;
        }
        else if (Four5sThroughK(Cards, true))
        {
            SettingsManager.Instance.UpdateHandStatus(4, false); 
            CreditManager.Instance.AddScore((long)Constants.WIN_4_5S_THROUGH_K * multiplier * Constants.MULTIPLIERS[SettingsManager.CurrentBetMultiplier] * Constants.DEFAULT_BET);

            BonusManager.Instance.ShowFireWorks();
            SoundManager.PlayFireWorks();
            return SharedReferences.Instance.SpriteFour5sThroughK;
        }
        else if (FullHouse(Cards, true))
        {
            SettingsManager.Instance.UpdateHandStatus(5, false);
            CreditManager.Instance.AddScore((long)Constants.WIN_FULL_HOUSE * multiplier * Constants.MULTIPLIERS[SettingsManager.CurrentBetMultiplier] * Constants.DEFAULT_BET);
            // Only the full house branch awards keys through LayoutManager.
            LayoutManager.Instance.AwardKeys(false);
            BonusManager.Instance.ShowFireWorks();
            SoundManager.PlayFireWorks();
            return SharedReferences.Instance.SpriteFullHouse;
        }
        else if (Flush(Cards, true))
        {
            SettingsManager.Instance.UpdateHandStatus(6, false); 
            CreditManager.Instance.AddScore((long)Constants.WIN_FLUSH * multiplier * Constants.MULTIPLIERS[SettingsManager.CurrentBetMultiplier] * Constants.DEFAULT_BET);

            return SharedReferences.Instance.SpriteFlush;
        }
        else if (Straight(Cards, true))
        {
            SettingsManager.Instance.UpdateHandStatus(7, false); 

            CreditManager.Instance.AddScore((long)Constants.WIN_STRAIGHT * multiplier * Constants.MULTIPLIERS[SettingsManager.CurrentBetMultiplier] * Constants.DEFAULT_BET);

            return SharedReferences.Instance.SpriteStraight;
        }
        else if (ThreeOfAKind(Cards, true))
        {
            SettingsManager.Instance.UpdateHandStatus(8, false); 
            CreditManager.Instance.AddScore((long)Constants.WIN_3_OF_A_KIND * multiplier * Constants.MULTIPLIERS[SettingsManager.CurrentBetMultiplier] * Constants.DEFAULT_BET);

            return SharedReferences.Instance.SpriteThreeOfAKind;
        }
        else if (TwoPair(Cards, true))
        {
            SettingsManager.Instance.UpdateHandStatus(9, false); 
            Debug.Log("Bet Amount : " + (Constants.MULTIPLIERS[SettingsManager.CurrentBetMultiplier] * Constants.MULTIPLIERS[SettingsManager.CurrentBetMultiplier]));

            CreditManager.Instance.AddScore((long)Constants.WIN_TWO_PAIR * multiplier * Constants.MULTIPLIERS[SettingsManager.CurrentBetMultiplier] * Constants.DEFAULT_BET);

            return SharedReferences.Instance.SpriteTwoPair;
        }
        else if (JacksOrBetter(Cards, true))
        {
            SettingsManager.Instance.UpdateHandStatus(10, false); 
            Debug.Log("Bet Amount : " + (Constants.MULTIPLIERS[SettingsManager.CurrentBetMultiplier]));

            CreditManager.Instance.AddScore((long)Constants.WIN_JACKS_OR_BETTER * multiplier * Constants.MULTIPLIERS[SettingsManager.CurrentBetMultiplier] * Constants.DEFAULT_BET);

            return SharedReferences.Instance.SpriteJacksOrBetter;
        }
        // No detector matched, so nothing is credited or recorded and the caller gets null.
        return null;
    }

    #endregion
    /// <summary>
    /// Linear scan counting cards whose RankInt equals rank; aces match 1, never 14. For 7, 7, K,
    /// 7, 2 and rank 7 it returns 3; a rank absent from the hand, including 0, gives 0.
    /// </summary>
    public static int Count(Card[] Cards, int rank)
    {
        int count = 0;
        for(int i=0;i< Cards.Length; i++)
        {
            if (Cards[i].RankInt == rank)
                count++;
        }
        return count;
    }

    #region Find Type of Win

    /// <summary>
    /// Marks each card in a suit-by-rank grid, moving an ace from 1 to slot 14, then needs slots 10
    /// to 14 all set in the first card's suit. In a five-card hand those five slots take every
    /// card, so a hand of mixed suits fails.
    /// </summary>
    private static bool RoyalFlush(Card[] Cards, bool Hold = false)
    {

        // Four suits by fifteen slots; slot 0 is never set and slot 14 holds the ace.
        bool[,] map = new bool[4, 15];

        for (int i = 0; i < Cards.Length; i++)
        {
            if (Cards[i].RankInt == 1)
                map[Cards[i].SuitInt, 14] = true;
            else
                map[Cards[i].SuitInt, Cards[i].RankInt] = true;
        }

        for (int i = 10; i < 15; i++)
        {
            if (!map[Cards[0].SuitInt, i])
            {
                return false;
            }
        }
        return true;

    }

    /// <summary>
    /// Returns false as soon as any card's suit differs from the first card's, then needs the four
    /// ranks above the lowest to be present. The ace stays at 1 here, so an ace-low run needs 2 to
    /// 5, and when one of those is missing the ace-high run 10, J, Q, K is tried instead.
    /// </summary>
    private static bool StraightFlush(Card[] Cards, bool Hold = false)
    {

        bool[,] map = new bool[4, 15];
        int smallestRank = Cards[0].RankInt;
        for (int i = 0; i < Cards.Length; i++)
        {
            if (Cards[i].SuitInt != Cards[0].SuitInt)
                return false;
            if (Cards[i].RankInt < smallestRank)
                smallestRank = Cards[i].RankInt;

            map[Cards[i].SuitInt, Cards[i].RankInt] = true;
        }

        // A lowest rank of 11 or more cannot be followed by four higher ranks, since ranks stop at
        // 13 and an ace would have made the lowest 1.
        if (smallestRank > 10)
            return false;

        if (smallestRank == 1)
        {
            // Example: A♣ 10♣ J♣ Q♣ K♣ finds slot 2 empty, so the inner loop checks 10 to 13,
            // finds all four and returns true; A♣ 2♣ 3♣ 4♣ 5♣ finds 2 to 5 and returns true below
            // the loop.
            for (int i = (smallestRank + 1); i < (smallestRank + 5); i++)
            {
                if (!map[Cards[0].SuitInt, i])
                {
                    for (int j = 10; j < 14; j++)
                    {
                        if (!map[Cards[0].SuitInt, j])
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            return true;
        }
        // Example: a lowest rank of 6 needs 7, 8, 9 and 10; 9♦ to K♦ has lowest 9 and needs 10 to
        // 13. With a lowest of 10 and no ace, slot 14 is never set here, so the check fails.
        for (int i = (smallestRank + 1); i < (smallestRank + 5); i++)
        {
            if (!map[Cards[0].SuitInt, i])
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// True when exactly four cards are aces; with Hold every non-ace is dimmed, leaving the four
    /// aces lit.
    /// </summary>
    public static bool FourAs(Card[] Cards, bool Hold = false)
    {

        if (Count(Cards, 1) == 4)
        {
            if (Hold)
                DimSelective(Cards, 1);

            return true;
        }
        return false;
    }

    /// <summary>
    /// Tries ranks 2, 3 and 4 in that order and stops at the first with exactly four cards, dimming
    /// the other cards when Hold is set.
    /// </summary>
    public static bool Four2s3s4s(Card[] Cards, bool Hold = false)
    {


        for (int i = 2; i <= 4; i++)
        {
            if (Count(Cards, i) == 4)
            {
                if (Hold)
                    DimSelective(Cards, i);
                return true;
            }

        }
        return false;
    }

    /// <summary>
    /// Same scan over ranks 5 to 13; aces are left to FourAs, which CheckVideoPokerWin tests first.
    /// </summary>
    public static bool Four5sThroughK(Card[] Cards, bool Hold = false)
    {
        for (int i = 5; i <= 13; i++)
        {
            if (Count(Cards, i) == 4)
            {
                if (Hold)
                    DimSelective(Cards, i);
                return true;
            }

        }
        return false;
    }
    /// <summary>
    /// Takes the first card's rank and the first rank that differs from it, then needs counts of 3
    /// and 2 in either order. K, K, 7, 7, K gives 13 with three cards and 7 with two, so true. If
    /// every card shares one rank, rank2 stays 0, Count gives 0, and the result is false.
    /// </summary>
    public static bool FullHouse(Card[] Cards, bool Hold = false)
    {
        int rank1;
        int rank2 = 0;//Need to be initialized
        rank1 = Cards[0].RankInt;

        for (int i = 0; i < Cards.Length; i++)
        {
            if (Cards[i].RankInt != rank1)
            {
                rank2 = Cards[i].RankInt;
                break;
            }
        }
        if ((Count(Cards, rank1) == 3 && Count(Cards, rank2) == 2) || (Count(Cards, rank1) == 2 && Count(Cards, rank2) == 3))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// True when every card has the first card's suit; straight and royal flushes also pass, so
    /// callers test those first.
    /// </summary>
    private static bool Flush(Card[] Cards, bool Hold = false)
    {
        for (int i = 0; i < Cards.Length; i++)
        {
            if (Cards[i].SuitInt != Cards[0].SuitInt)
                return false;
        }
        return true;
    }

    /// <summary>
    /// Same run logic as StraightFlush without the suit check: the lowest rank must be at most 10
    /// and the next four present, or an ace may lead 10, J, Q, K. A repeated rank always leaves a
    /// gap in five cards, so 2, 2, 3, 4, 5 fails on the missing 6.
    /// </summary>
    private static bool Straight(Card[] Cards, bool Hold = false)
    {
        bool[] map = new bool[15];
        int smallestRank = Cards[0].RankInt;
        for (int i = 0; i < Cards.Length; i++)
        {
            if (Cards[i].RankInt < smallestRank)
                smallestRank = Cards[i].RankInt;

            map[Cards[i].RankInt] = true;
        }


        if (smallestRank > 10)
            return false;

        if (smallestRank == 1)
        {
            for (int i = (smallestRank + 1); i < (smallestRank + 5); i++)
            {
                if (!map[i])
                {
                    for (int j = 10; j < 14; j++)
                    {
                        if (!map[j])
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            return true;
        }
        for (int i = (smallestRank + 1); i < (smallestRank + 5); i++)
        {
            if (!map[i])
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Finds the first card whose rank appears three or more times, so a full house passes too and
    /// must be tested earlier. With Hold, cards of other ranks are dimmed, and when that rank has
    /// four cards the first of them is dimmed as well so exactly three stay lit.
    /// </summary>
    private static bool ThreeOfAKind(Card[] Cards, bool Hold = false)
    {

        for (int i = 0; i < Cards.Length; i++)
        {
            if (Count(Cards, Cards[i].RankInt) >= 3)
            {
                if (Hold)
                {
                    for (int j = 0; j < Cards.Length; j++)
                    {
                        if (Cards[j].RankInt != Cards[i].RankInt)
                            Cards[j].Dim(true);
                    }
                    if (Count(Cards, Cards[i].RankInt) == 4)
                    {
                        for (int j = 0; j < Cards.Length; j++)
                        {
                            if (Cards[j].RankInt == Cards[i].RankInt)
                            {
                                Cards[j].Dim(true);
                                break;
                            }

                        }
                    }
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Visits each distinct rank once through mapRank and records up to two ranks that appear at
    /// least twice; a rank with three cards counts as one, so a full house also passes. With Hold
    /// only the first card outside both ranks is dimmed: for 8, 8, 3, 3, K that is the king.
    /// </summary>
    private static bool TwoPair(Card[] Cards, bool Hold = false)
    {
        int counter = 0;
        bool[] mapRank = new bool[15];
        int[] rankForTwoPair = new int[2];
        // Stopping at counter 2 keeps rankForTwoPair, which has two slots, from overrunning.
        for (int i = 0; i < Cards.Length && counter < 2; i++)
        {
            if (mapRank[Cards[i].RankInt])
                continue;
            mapRank[Cards[i].RankInt] = true;
            if (Count(Cards, Cards[i].RankInt) >= 2)
            {
                rankForTwoPair[counter++] = Cards[i].RankInt;
            }
        }
        if (counter == 2)
        {
            if (Hold)
            {
                for (int i = 0; i < Cards.Length; i++)
                {
                    if (Cards[i].RankInt != rankForTwoPair[0] && Cards[i].RankInt != rankForTwoPair[1])
                    {
                        Cards[i].Dim(true);
                        break;
                    }
                }
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Looks for two or more jacks, then queens, then kings, and finally aces; tens and lower never
    /// qualify. With Hold the first matching rank stays lit and every other card is dimmed.
    /// </summary>
    private static bool JacksOrBetter(Card[] Cards, bool Hold = false)
    {

        for (int i = 11; i <= 13; i++)
        {
            if (Count(Cards, i) > 1)
            {
                if (Hold)
                    DimSelective(Cards, i);
                return true;
            }

        }

        if (Count(Cards, 1) > 1)
        {
            if (Hold)
                DimSelective(Cards, 1);
            return true;
        }
        return false;

    }

    #endregion


    #region Hold Discard methods
    private static void HoldAll(Card[] Cards)
    {
        for (int i = 0; i < Cards.Length; i++)
        {
            Cards[i].SetHold(true);
        }
    }

    /// <summary>
    /// HoldMap is indexed by card position and must be at least as long as Cards; positions marked
    /// true get SetHold(true), and no hold is cleared.
    /// </summary>
    private static void HoldSelective(Card[] Cards, bool[] HoldMap)
    {
        for (int i = 0; i < Cards.Length; i++)
        {
            if (HoldMap[i])
            {
                Cards[i].SetHold(true);
            }
        }
    }


    private static void DimAll(Card[] Cards)
    {
        for (int i = 0; i < Cards.Length; i++)
        {
            Cards[i].Dim(true);
        }
    }

    /// <summary>
    /// Dims every card whose rank differs from Rank, leaving that rank lit.
    /// </summary>
    private static void DimSelective(Card[] Cards, int Rank)
    {
        for (int i = 0; i < Cards.Length; i++)
        {
            if (Cards[i].RankInt != Rank)
            {
                Cards[i].Dim(true);
            }
        }
    }

    /// <summary>
    /// Unlike the rank overload, this dims the cards marked true in HoldMap rather than the others.
    /// </summary>
    private static void DimSelective(Card[] Cards, bool[] HoldMap)
    {
        for (int i = 0; i < Cards.Length; i++)
        {
            if (HoldMap[i])
            {
                Cards[i].Dim(true);
            }
        }
    }

    /// <summary>
    /// Applies a fixed hold strategy: each step tests one pattern, and at the first that applies it
    /// calls SetHold on the cards to keep and returns. Steps that find a paying hand also call
    /// SoundManager.PlayNewHandWon, while the draw steps do not. When no step matches, no card is
    /// marked to hold.
    /// </summary>
    public static void Suggest(Card[] Cards)
    {
        // priority equals the index in Priority of the step about to be tested and rises by one
        // each time a step falls through; step 1 covers the made hands below.
        int priority = 1;
        bool[] Check = new bool[15];
        string[] Priority = {
            "",
            "Four of a kind, straight flush, royal flush",                 // p1  
            "4 to a royal flush",                                          // p2
            "Three of a kind, straight, flush, full house",                // p3
            "4 to a straight flush",                                       // p4
            "Two pair",                                                    // p5
            "High pair",                                                   // p6
            "3 to a royal flush",                                          // p7
            "4 to a flush",                                                // p8
            "Low pair",                                                    // p9
            "4 to an outside straight",                                    // p10
            "2 suited high cards",                                         // p11
            "3 to a straight flush",                                       // p12
            "2 unsuited high cards (if more than 2 then pick the lowest 2)", // p13
            "Suited 10 / J, 10 / Q, or 10 / K",                            // p14
            "One high card",                                               // p15
            "Discard everything"                                           // p16
            };

        if (RoyalFlush(Cards))
        {
            SoundManager.PlayNewHandWon();
            HoldAll(Cards);
            return;
        }
        else if (StraightFlush(Cards))
        {
            SoundManager.PlayNewHandWon();
            HoldAll(Cards);
            return;
        }
        else if (FourAs(Cards))
        {
            SoundManager.PlayNewHandWon();
            // Only the four aces are held; the fifth card is left for the draw.
            for (int i = 0; i < Cards.Length; i++)
            {
                if (Cards[i].RankInt == 1)
                {
                    Cards[i].SetHold(true);
                }
            }
            return;
        }
        else if (Four2s3s4s(Cards))
        {
            SoundManager.PlayNewHandWon();
            // The rank is found again here, since Four2s3s4s returns only a bool; its four cards
            // are held.
            for (int i = 2; i <= 4; i++)
            {
                if (Count(Cards, i) == 4)
                {
                    for (int j = 0; j < Cards.Length; j++)
                    {
                        if (Cards[j].RankInt == i)
                        {
                            Cards[j].SetHold(true);
                        }
                    }
                    break;
                }

            }
            return;
        }
        else if (Four5sThroughK(Cards))
        {
            SoundManager.PlayNewHandWon();
            for (int i = 5; i <= 13; i++)
            {
                if (Count(Cards, i) == 4)
                {
                    for (int j = 0; j < Cards.Length; j++)
                    {
                        if (Cards[j].RankInt == i)
                        {
                            Cards[j].SetHold(true);
                        }
                    }
                    break;
                }

            }
            return;
        }

        priority++;

        // Checking for 4 to a royal flush
        int cnt = 0;
        // maxSuit ends as the index of the suit with the most cards. On a tie, the suit that
        // reached that count first stays.
        int[] suitCount = new int[4];
        int maxSuit = 0;

        bool[] HoldModel = new bool[Cards.Length];
        bool[,] rankMap = new bool[4, 15];

        // The ace goes to slot 14 so that slots 10 to 14 cover a ten-to-ace royal run.
        for (int i = 0; i < Cards.Length; i++)
        {
            if (Cards[i].RankInt == 1)
                rankMap[Cards[i].SuitInt, 14] = true;
            else
                rankMap[Cards[i].SuitInt, Cards[i].RankInt] = true;
        }

        for (int i = 0; i < Cards.Length; i++)
        {
            suitCount[Cards[i].SuitInt]++;
            if (suitCount[Cards[i].SuitInt] > suitCount[maxSuit])
                maxSuit = Cards[i].SuitInt;
        }

        // For each royal rank present in maxSuit, marks the first card of that suit and rank in
        // HoldModel and adds one to cnt. Example: 10♥ J♥ Q♥ K♥ 3♣ gives maxSuit hearts and cnt 4,
        // and the four hearts are held.
        for (int i = 10; i < 15; i++)
        {
            if (rankMap[maxSuit, i])
            {
                for (int j = 0; j < Cards.Length; j++)
                {
                    if (i == 14)
                    {
                        if (Cards[j].SuitInt == maxSuit && Cards[j].RankInt == 1)
                        {
                            HoldModel[j] = true;
                            break;
                        }
                    }
                    else
                    {
                        if (Cards[j].SuitInt == maxSuit && Cards[j].RankInt == i)
                        {
                            HoldModel[j] = true;
                            break;
                        }
                    }


                }
                cnt++;
            }
        }


        if (cnt >= 4)
        {
            HoldSelective(Cards, HoldModel);
            return;

        }

        // Kept for the later "3 to a royal flush" step, because HoldModel and cnt are reused
        // in between.
        int RoyalCount = cnt;
        bool[] RoyalHoldModel = new bool[HoldModel.Length];
        HoldModel.CopyTo(RoyalHoldModel, 0);
        priority++;

        // Full house, flush and straight keep all five cards.
        if (FullHouse(Cards))
        {
            SoundManager.PlayNewHandWon();
            HoldAll(Cards);
            return;


        }
        else if (Flush(Cards))
        {
            SoundManager.PlayNewHandWon();
            HoldAll(Cards);
            return;

        }
        else if (Straight(Cards))
        {
            SoundManager.PlayNewHandWon();
            HoldAll(Cards);
            return;

        }
        else if (ThreeOfAKind(Cards))
        {
            SoundManager.PlayNewHandWon();
            // Holds the first three cards whose rank appears at least three times; full houses and
            // fours have already returned, so these share one rank.
            for (int i = 0, threeCnt = 0; i < Cards.Length && threeCnt < 3; i++)
            {
                if (Count(Cards, Cards[i].RankInt) >= 3)
                {
                    threeCnt++;
                    Cards[i].SetHold(true);
                }
            }
            return;

        }

        priority++;

        cnt = 0;



        //open end straight - 4 to a straight flush
        rankMap = new bool[4, 15];

        for (int i = 0; i < Cards.Length; i++)
        {
            rankMap[Cards[i].SuitInt, Cards[i].RankInt] = true;
            if (Cards[i].RankInt == 1)
            {
                rankMap[Cards[i].SuitInt, 14] = true;
            }
        }
        // open stops at the lowest rank from 1 to 9 present in maxSuit, counts the five-rank
        // window above it once, and breaks. Ranks below open are empty, so starting rank at 0
        // still counts only open to open + 4. Example: 5♠ 6♠ 7♠ 8♠ K♦ gives open 5 and cnt 4, and
        // the four spades are held.
        for (int open = 0; open < 10; open++)
        {
            if (rankMap[maxSuit, open])
            {


                HoldModel = new bool[Cards.Length];
                for (int rank = 0; rank < (open + 5); rank++)
                {
                    if (rankMap[maxSuit, rank])
                    {
                        cnt++;
                        for (int card = 0; card < Cards.Length; card++)
                        {
                            if (Cards[card].RankInt == rank && Cards[card].SuitInt == maxSuit)
                                HoldModel[card] = true;
                        }


                    }

                }
                break;
            }

        }

        if (cnt >= 4)
        {
            HoldSelective(Cards, HoldModel);
            return;
        }


        // closed end straight
        for (int end = Cards.Length - 1; end >= 5; end--)
        {
            if (rankMap[maxSuit, end])
            {
                HoldModel = new bool[Cards.Length];
                for (int start = end; start > end - 5; start--)
                {
                    if (rankMap[maxSuit, start])
                    {

                        cnt++;
                        for (int card = 0; card < Cards.Length; card++)
                        {
                            if (Cards[card].RankInt == start && Cards[card].SuitInt == maxSuit)
                                HoldModel[card] = true;
                        }


                    }


                }
                break;
            }
        }

        if (cnt >= 4)
        {
            HoldSelective(Cards, HoldModel);
            return;
        }


        // Saved for the three-to-a-straight-flush step further down, since HoldModel is rebuilt
        // before it.
        int StraightFlushCount = cnt;
        bool[] StraightFlushHoldModel = new bool[HoldModel.Length];
        HoldModel.CopyTo(StraightFlushHoldModel, 0);
        priority++;

        if (TwoPair(Cards))
        {
            SoundManager.PlayNewHandWon();
            Check = new bool[15];
            // Holds every card of each rank that appears at least twice; Check keeps a rank from
            // being handled twice.
            for (int i = 0; i < Cards.Length; i++)
            {
                if (Check[Cards[i].RankInt])
                    continue;
                Check[Cards[i].RankInt] = true;
                if (Count(Cards, Cards[i].RankInt) >= 2)
                {
                    for (int j = 0; j < Cards.Length; j++)
                    {
                        if (Cards[i].RankInt == Cards[j].RankInt)
                            Cards[j].SetHold(true);

                    }
                }

            }

            return;
        }

        priority++;

        if (JacksOrBetter(Cards))
        {
            SoundManager.PlayNewHandWon();
            // Chooses the pair rank in the same order JacksOrBetter tests, jacks, queens, kings,
            // then aces; three of a kind has already returned, so exactly two cards are held.
            if (Count(Cards, 11) > 1)
            {
                for (int i = 0; i < Cards.Length; i++)
                {
                    if (Cards[i].RankInt == 11)
                        Cards[i].SetHold(true);
                }
            }
            else if (Count(Cards, 12) > 1)
            {
                for (int i = 0; i < Cards.Length; i++)
                {
                    if (Cards[i].RankInt == 12)
                        Cards[i].SetHold(true);
                }
            }
            else if (Count(Cards, 13) > 1)
            {
                for (int i = 0; i < Cards.Length; i++)
                {
                    if (Cards[i].RankInt == 13)
                        Cards[i].SetHold(true);
                }
            }
            else if (Count(Cards, 1) > 1)
            {
                for (int i = 0; i < Cards.Length; i++)
                {
                    if (Cards[i].RankInt == 1)
                        Cards[i].SetHold(true);
                }
            }

            return;
        }

        priority++;


        if (RoyalCount == 3)
        {
            // Holds the cards saved in the royal step: three of 10, J, Q, K and ace in maxSuit.
            HoldSelective(Cards, RoyalHoldModel);
            return;

        }

        priority++;

        // A five-card flush has already returned, so this holds the four cards of maxSuit.
        if (suitCount[maxSuit] >= 4)
        {
            for (int i = 0; i < Cards.Length; i++)
            {
                if (Cards[i].SuitInt == maxSuit)
                    Cards[i].SetHold(true);
            }

            return;
        }

        priority++;

        Check = new bool[15];
        // Any pair still present is ten or lower, since high pairs and two pair returned earlier;
        // the first such rank is held.
        for (int i = 0; i < Cards.Length; i++)
        {
            if (Check[Cards[i].RankInt])
                continue;
            Check[Cards[i].RankInt] = true;
            if (Count(Cards, Cards[i].RankInt) >= 2)
            {
                for (int j = 0; j < Cards.Length; j++)
                {
                    if (Cards[i].RankInt == Cards[j].RankInt)
                        Cards[j].SetHold(true);

                }

                return;
            }
        }

        priority++;

        cnt = 0;

        //Checking for 4 to an outside straight


        // Modify map
        rankMap = new bool[4, 15];

        // Every suit is folded into row 0, so the map tracks ranks alone.
        for (int i = 0; i < Cards.Length; i++)
        {
            rankMap[0, Cards[i].RankInt] = true;
            if (Cards[i].RankInt == 1)
            {
                rankMap[0, 14] = true;
            }
        }
        // Scans ranks 2 to 13 for runs of consecutive present ranks, marking one card per rank.
        // Because start begins at 2 and the while stops before 14, an ace never joins a run.
        // Example: 6, 7, 8, 9, K gives the run 6 to 9 with cnt 4, and those four are held.
        for (int start = 2; start < 14; start++)
        {
            if (rankMap[0, start])
            {
                // Each new run restarts cnt and HoldModel, so only one run's cards are kept.
                cnt = 0;//Safety precaution
                HoldModel = new bool[Cards.Length];

                while (start < 14 && rankMap[0, start])
                {
                    for (int card = 0; card < Cards.Length; card++)
                    {
                        if (Cards[card].RankInt == start)
                        {
                            HoldModel[card] = true;
                            break;
                        }
                    }
                    // start advances with the run; when the run ends, the outer loop's own
                    // increment skips the rank that broke it, which is known to be missing.
                    start++;
                    cnt++;
                }
                if (cnt >= 4)
                    break;
            }
        }
        if (cnt >= 4)
        {
            HoldSelective(Cards, HoldModel);
            return;
        }

        priority++;




        // High cards are J, Q, K and ace. The first suit, in index order 0 to 3, holding exactly
        // two of them gets both held; a suit with three does not match here.
        for (int i = 0; i < 4; i++)
        {
            cnt = 0;
            for (int j = 0; j < Cards.Length; j++)
            {
                if (Cards[j].SuitInt == i)
                {
                    if (Cards[j].RankInt > 10 || Cards[j].RankInt == 1)
                        cnt++;
                }
            }
            if (cnt == 2)
            {
                for (int j = 0; j < Cards.Length; j++)
                {
                    if (Cards[j].SuitInt == i)
                    {
                        if (Cards[j].RankInt > 10 || Cards[j].RankInt == 1)
                        {
                            Cards[j].SetHold(true);
                        }
                    }
                }
                return;
            }
        }

        priority++;



        // Uses the straight-flush draw count and hold map saved earlier.
        if (StraightFlushCount >= 3)
        {
            HoldSelective(Cards, StraightFlushHoldModel);
            return;

        }

        priority++;


        //   2 unsuited high cards

        bool[] SuitMap = new bool[4];
        cnt = 0;
        HoldModel = new bool[Cards.Length];
        // Keeps at most one high card per suit, the first in card order, so no two marked cards
        // share a suit.
        for (int i = 0; i < Cards.Length; i++)
        {
            if (Cards[i].RankInt > 10 || Cards[i].RankInt == 1)
            {
                if (!SuitMap[Cards[i].SuitInt])
                {
                    SuitMap[Cards[i].SuitInt] = true;
                    cnt++;
                    HoldModel[i] = true;
                }
            }
        }
        // More than two: the highest are let go, ace first, until the lowest two stay.
        for (int high = 14; cnt > 2; high--)
        {
            for (int i = 0; i < Cards.Length; i++)
            {
                if (HoldModel[i] && (Cards[i].RankInt == 1 ? 14 : Cards[i].RankInt) == high)
                {
                    HoldModel[i] = false;
                    cnt--;
                }
            }
        }

        // Example: K♠ A♥ Q♦ J♣ 3♠ marks four cards, the trimming loop drops the ace at 14 and the
        // king at 13, and Q♦ J♣ are held.
        if (cnt >= 2)
        {
            HoldSelective(Cards, HoldModel);
            return;
        }

        priority++;

        // Marks the suits that hold a 10, then holds the first J, Q, K or ace in one of those
        // suits together with that suit's 10.
        SuitMap = new bool[4];
        for (int i = 0; i < Cards.Length; i++)
        {
            if (Cards[i].RankInt == 10)
            {
                SuitMap[Cards[i].SuitInt] = true;
            }
        }
        for (int i = 0; i < Cards.Length; i++)
        {
            if (Cards[i].RankInt > 10 || Cards[i].RankInt == 1)
            {
                if (SuitMap[Cards[i].SuitInt])
                {
                    Cards[i].SetHold(true);
                    for (int j = 0; j < Cards.Length; j++)
                    {
                        if (Cards[j].RankInt == 10 && Cards[j].SuitInt == Cards[i].SuitInt)
                        {
                            Cards[j].SetHold(true);
                            break;
                        }
                    }
                    return;
                }
            }
        }

        priority++;


        // Holds only the first high card in card order.
        for (int i = 0; i < Cards.Length; i++)
        {
            if (Cards[i].RankInt > 10 || Cards[i].RankInt == 1)
            {
                Cards[i].SetHold(true);
                return;
            }
        }

        // Nothing matched, so no card is marked to hold here.
        priority++;

        //  discard everything

    }

    #endregion

}
