using System;
using Game;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from no saved settings and no singletons, on a stage that the host builds,
/// with the gameplay scene loaded.
/// </summary>
public abstract class StageTest : IDisposable
{
    protected readonly Stage Stage;

    protected StageTest()
    {
        PlayerPrefs.DeleteAll();
        GameManager.Instance = null;
        SettingsManager.Instance = null;
        SharedReferences.Instance = null;
        CreditManager.Instance = null;
        LayoutManager.Instance = null;
        BonusManager.Instance = null;
        DeckManager.Instance = null;
        GameManager.GameState = GameManager.State.Gameplay_Poker;
        CreditManager.LastWin = 0;
        UnityEngine.Random.InitState(3);
        Stage = new Stage();
        Stage.Command("start");
    }

    public void Dispose()
    {
        Stage.Dispose();
    }

    /// <summary>
    /// Binds cards written as "10H JS QC 4D AH" (suits H, S, C, D) to the stage's card objects.
    /// </summary>
    protected Card[] Cards(string cards)
    {
        string[] names = cards.Split(' ');
        Card[] hand = new Card[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            string rank = names[i].Substring(0, names[i].Length - 1);
            hand[i] = new Card();
            hand[i].Init(Array.IndexOf(new[] { "A", "2", "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K" }, rank) + 1, "HSCD".IndexOf(names[i][^1]));
            hand[i].SetCard(Stage.Deck.CardObjects[i]);
            hand[i].SetFaceUp(false);
        }
        return hand;
    }
}
