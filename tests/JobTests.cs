/*
 * Drives whole jobs the way the screen's buttons do, by sending text commands to the stage, then
 * checks the results in the credits, in Text components found by object name and in the text dump
 * from Stage.Show. Each test gets the fresh stage, cleared PlayerPrefs and random seed 3 from
 * StageTest, so the dealt cards written below are the same on every run. Wins pay the paytable's
 * units at 1000 credits each, on a stake of 5000.
 */
using System.Linq;
using Game;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job, driven as the screen's buttons drive it.
/// </summary>
public class JobTests : StageTest
{
    private static string TextOf(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    [Fact]
    public void StartShowsTheSavedCredits()
    {
        Assert.Equal("1M", TextOf("Score Text"));
    }

    [Fact]
    public void CreditsAreSavedAndShownShort()
    {
        // Starting from 1M, adding 1.5M shows 2.5M and records 1.5M as the last win; BuyScore then
        // tops the score up to exactly 1234567890, shown rounded as 1.235B, and leaves the last
        // win alone.
        CreditManager.Instance.AddScore(1500000);
        Assert.Equal("2.5M", TextOf("Score Text"));
        Assert.Equal("1.5M", TextOf("Last Win Text"));
        CreditManager.Instance.BuyScore(1234567890 - 2500000);
        Assert.Equal("1.235B", TextOf("Score Text"));
        Assert.Equal("1.5M", TextOf("Last Win Text"));

        // Clearing the singleton and the static score, then starting a new CreditManager, shows
        // that the score comes back from saved prefs and not from memory.
        CreditManager.Instance = null;
        CreditManager.Score = 0;
        GameObject credits = new GameObject("Credits");
        credits.AddComponent<CreditManager>();
        credits.SendMessage("Start");
        Assert.Equal(1234567890, CreditManager.Score);
    }

    [Fact]
    public void DealTakesTheStakeAndDrawPaysKeepingTheHolds()
    {
        // With auto-hold off, the deal holds nothing and only takes the 5000 stake: 1000000 - 5000
        // = 995000.
        SettingsManager.AutoHold = false;
        Stage.Command("deal");
        Assert.Equal(995000, CreditManager.Score);
        Assert.Contains("Cards: A Hearts | Q Diamonds | 7 Spades | 5 Clubs | Q Spades\n", Stage.Show());

        // Holding cards 2 and 5 keeps both queens; the draw brings Q Clubs, so three of a kind
        // pays 15 units: 995000 + 15000 = 1010000, and the cards outside the win are dimmed.
        Stage.Command("hold 2");
        Stage.Command("hold 5");
        Stage.Command("draw");
        Assert.Contains("Cards: 3 Clubs dim | Q Diamonds held | 8 Hearts dim | Q Clubs | Q Spades held\nWin: ThreeOfAKind\n", Stage.Show());
        Assert.Equal(1010000, CreditManager.Score);
        HandStatusWrapper saved = JsonUtility.FromJson<HandStatusWrapper>(PlayerPrefs.GetString(Constants.KEY_HAND_STATUS, null));
        Assert.Equal(HandStatus.Complete, saved.Status[8]);
    }

    [Fact]
    public void DealHoldsWhatAutoHoldSuggests()
    {
        // Auto-hold is on by default, so the same seeded deal comes with the queen pair already
        // held.
        Stage.Command("deal");
        Assert.Contains("Cards: A Hearts | Q Diamonds held | 7 Spades | 5 Clubs | Q Spades held\n", Stage.Show());
    }

    [Fact]
    public void CardShowsRankSuitPictureAndSide()
    {
        // The cards bind to the first two card objects and the third keeps its back; child 1 of
        // each object is the face, whose Text is red for hearts and black for spades, and only the
        // jack shows a picture.
        Card[] cards = Cards("JH 10S");
        Transform jack = Stage.Deck.CardObjects[0].transform.GetChild(1);
        Transform ten = Stage.Deck.CardObjects[1].transform.GetChild(1);
        Assert.Contains("Cards: J Hearts | 10 Spades | back", Stage.Show());
        Assert.Equal(Constants.RED, jack.GetChild(1).GetComponent<Text>().color);
        Assert.Equal(Constants.BLACK, ten.GetChild(1).GetComponent<Text>().color);
        Assert.True(jack.GetChild(0).gameObject.activeSelf);
        Assert.Equal("SpriteJack", jack.GetChild(0).GetComponent<Image>().sprite.name);
        Assert.False(ten.GetChild(0).gameObject.activeSelf);

        cards[1].Dim(true);
        Assert.Contains("Cards: J Hearts | 10 Spades dim | back", Stage.Show());
        // In this test, SetFaceUp(true) shows the back and SetFaceUp(false) shows the face again.
        cards[1].SetFaceUp(true);
        Assert.Contains("Cards: J Hearts | back | back", Stage.Show());
        cards[1].SetFaceUp(false);
        Assert.Contains("Cards: J Hearts | 10 Spades | back", Stage.Show());
    }

    /// <summary>
    /// Numbers the chips from 1, as the chip command takes them, and returns those whose child 2
    /// image shows the given sprite.
    /// </summary>
    private int[] ChipsShowing(string value)
    {
        return Enumerable.Range(1, Stage.Deck.ChipObjects.Length)
            .Where(n => Stage.Deck.ChipObjects[n - 1].transform.GetChild(2).GetComponent<Image>().sprite.name == value)
            .ToArray();
    }

    [Fact]
    public void BonusRoundPaysTheFirstMatchedPair()
    {
        Stage.Command("bonus");
        int[] tenM = ChipsShowing("Sprite10M");
        // A 40K chip and then a 10M chip make no pair, so the round goes on; the second 10M
        // matches and pays 10M onto 1M, and later picks pay nothing.
        Stage.Command("chip " + ChipsShowing("Sprite40K")[0]);
        Stage.Command("chip " + tenM[0]);
        Assert.Equal(GameManager.State.Gameplay_Bonus, GameManager.GameState);
        Stage.Command("chip " + tenM[1]);
        Assert.Equal(10000000, CreditManager.LastWin);
        Assert.Equal(11000000, CreditManager.Score);
        Assert.Equal(GameManager.State.Gameplay_Poker, GameManager.GameState);
        Assert.Contains("10M flashing", Stage.Show());
        Stage.Command("chip " + ChipsShowing("Sprite40K")[1]);
        Assert.Equal(11000000, CreditManager.Score);

        Stage.Command("bonus");
        // A matched x3 pair sets the multiplier to 3 and pays no credits.
        int[] x3 = ChipsShowing("Spritex3");
        Stage.Command("chip " + x3[0]);
        Stage.Command("chip " + x3[1]);
        Assert.Equal(3, BonusManager.Instance.mul);
        Assert.Equal(0, CreditManager.LastWin);
    }

    [Fact]
    public void BonusMultiplierPaysOnHand21Only()
    {
        BonusManager.Instance.mul = 3;
        foreach ((int before, long win) in new[] { (0, 5000L), (19, 5000L), (20, 15000L) })
        {
            // Only with 20 hands played before the deal is the 5000 jacks-or-better win tripled to
            // 15000; MulFlag is set again on each pass.
            GameManager.Instance.HandCount = before;
            CreditManager.MulFlag = true;
            Stage.Command("deal");
            Hand.CheckVideoPokerWin(Cards("JH JS 2C 3D 5H"));
            Assert.Equal(win, CreditManager.LastWin);
        }
    }

    [Fact]
    public void DoubleStakesTheLastWin()
    {
        // The 40000 becomes the last win; doubling stakes it, bringing the score back to 1M and
        // offering 80000.
        CreditManager.Instance.AddScore(40000);
        Stage.Command("double");
        Assert.Equal(1000000, CreditManager.Score);
        Assert.Equal("80000", TextOf("Double To Text"));
    }

    [Fact]
    public void SoundOffPlaysNothing()
    {
        Stage.Command("deal");
        Assert.Contains("Sounds: CardPlaced, CardShuffle", Stage.Show());
        SettingsManager.Sound = false;
        Stage.Command("draw");
        Assert.DoesNotContain("Sounds:", Stage.Show());
    }

    [Fact]
    public void LowCreditsAskToLowerTheBetAndDealNothing()
    {
        // Adding a negative amount leaves 4999, one credit below the stake, so the message asks
        // for a lower bet, the deal takes nothing and the cards stay face down; one more credit
        // clears the message.
        CreditManager.Instance.AddScore(4999 - CreditManager.Score);
        Assert.Equal(Constants.MESSAGETEXT_LOWER_BET, TextOf("PlayerStatusText"));
        Stage.Command("deal");
        Assert.Equal(4999, CreditManager.Score);
        Assert.Contains("Cards: back | back | back | back | back", Stage.Show());
        CreditManager.Instance.BuyScore(1);
        Assert.Equal("", TextOf("PlayerStatusText"));
    }
}
