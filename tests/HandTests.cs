using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that a hand rests on: the paytable and the auto-hold steps.
/// </summary>
public class HandTests : StageTest
{
    [Theory]
    [InlineData("10H JH QH KH AH", 4000, "SpriteRoyalFlush")]
    [InlineData("9S 10S JS QS KS", 250, "SpriteStraightFlush")]
    [InlineData("AH AS AC AD 5H", 800, "SpriteFourAs")]
    [InlineData("3H 3S 3C 3D 5H", 400, "SpriteFour2s3s4s")]
    [InlineData("9H 9S 9C 9D 5H", 250, "SpriteFour5sThroughK")]
    [InlineData("9H 9S 9C 5D 5H", 45, "SpriteFullHouse")]
    [InlineData("2C 9C JC 5C 7C", 35, "SpriteFlush")]
    [InlineData("AH 2S 3C 4D 5H", 30, "SpriteStraight")]
    [InlineData("7H 7S 7C 2D 5H", 15, "SpriteThreeOfAKind")]
    [InlineData("7H 7S 2C 2D 5H", 5, "SpriteTwoPair")]
    [InlineData("JH JS 2C 3D 5H", 5, "SpriteJacksOrBetter")]
    [InlineData("10H 10S 2C 3D 5H", 0, null)]
    public void PaytablePaysEachHand(string cards, int payout, string sprite)
    {
        Sprite won = Hand.CheckVideoPokerWin(Cards(cards));
        Assert.Equal(sprite, won?.name);
        Assert.Equal(1000000 + payout * 1000L, CreditManager.Score);
        Assert.Equal(payout >= Constants.WIN_FULL_HOUSE, Stage.Bonus.FireWorks.activeSelf);
        Assert.Equal(payout == Constants.WIN_FULL_HOUSE ? 1 : 0, PlayerPrefs.GetInt(Constants.KEY_KEYS, 0));
    }

    [Theory]
    [InlineData("9H 9S 9C 9D 5H", "11110")] // p1 four of a kind
    [InlineData("10H JH QH KH 9S", "11110")] // p2 4 to a royal flush, over a straight
    [InlineData("7H 7S 7C 2D 5H", "11100")] // p3 three of a kind
    [InlineData("5S 6S 7S 8S KH", "11110")] // p4 4 to a straight flush
    [InlineData("7H 7S 2C 2D 5H", "11110")] // p5 two pair
    [InlineData("JH JS 2C 3D 5H", "11000")] // p6 high pair
    [InlineData("10H JH QH 4C 7D", "11100")] // p7 3 to a royal flush
    [InlineData("2D 5D 9D KD 3S", "11110")] // p8 4 to a flush
    [InlineData("4H 4S 9C JD 2H", "11000")] // p9 low pair
    [InlineData("5S 6S 7S 8D 2C", "11110")] // p10 4 to an outside straight
    [InlineData("JH QH 2C 5D 9S", "11000")] // p11 2 suited high cards
    [InlineData("2C 4C 5C 9H KD", "11100")] // p12 3 to a straight flush
    [InlineData("JH QS 2C 5D 8C", "11000")] // p13 2 unsuited high cards
    [InlineData("10H JH 2C 5D 8S", "11000")] // p14 suited 10 / J
    [InlineData("KS 2H 5C 7D 9H", "10000")] // p15 one high card
    [InlineData("2S 4H 6C 8D 9H", "00000")] // p16 discard everything
    public void SuggestHoldsPerItsPriorityList(string cards, string held)
    {
        Card[] hand = Cards(cards);
        Hand.Suggest(hand);
        Assert.Equal(held, string.Concat(hand.Select(card => card.GetHold() ? '1' : '0')));
    }
}
