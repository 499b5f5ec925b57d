using Game;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Deals and draws the poker hand on the scene's five card objects, and runs the bonus round on
/// its chip objects.
/// </summary>
public class DeckManager : MonoBehaviour
{
    public static DeckManager Instance;
    public GameObject[] CardObjects;
    public GameObject[] ChipObjects;
    public Image WinImage;

    /// <summary>
    /// The same five cards are bound to the same five objects hand after hand, so that each hold
    /// toggle keeps calling one card.
    /// </summary>
    private readonly Card[] Cards = { new Card(), new Card(), new Card(), new Card(), new Card() };
    private readonly int[] Deck = new int[52];
    private int NextCard;
    private bool Dealt;
    private Chip[] Chips;
    private readonly List<Chip> FlippedChips = new List<Chip>();

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else if (Instance != this)
        {
            Destroy(gameObject);
        }
    }

    public void Deal()
    {
        // LayoutManager's status text already asks to lower the bet.
        if (CreditManager.Score < SettingsManager.Stake) return;

        CreditManager.Instance.AddScore(-SettingsManager.Stake);
        GameManager.Instance.HandCount++;
        CreditManager.MulFlag = false;

        for (int i = 0; i < Deck.Length; i++)
        {
            Deck[i] = i;
        }
        Shuffle(Deck);
        NextCard = 0;
        SoundManager.PlayCardShuffle();
        WinImage.gameObject.SetActive(false);

        for (int i = 0; i < Cards.Length; i++)
        {
            Cards[i].SetHold(false);
            DealCard(i);
            Cards[i].SetFaceUp(false);
            Cards[i].EnableHold();
        }
        Dealt = true;

        if (SettingsManager.AutoHold)
        {
            Hand.Suggest(Cards);
        }
    }

    public void Draw()
    {
        if (!Dealt) return;
        Dealt = false;

        for (int i = 0; i < Cards.Length; i++)
        {
            if (!Cards[i].GetHold())
            {
                DealCard(i);
            }
            Cards[i].DisableHold();
        }

        Sprite win = Hand.CheckVideoPokerWin(Cards);
        if (win)
        {
            WinImage.sprite = win;
            WinImage.gameObject.SetActive(true);
            SoundManager.PlayWin();
        }
        else
        {
            SoundManager.PlayLose();
        }
    }

    public void StartBonus()
    {
        GameManager.GameState = GameManager.State.Gameplay_Bonus;
        CreditManager.Instance.PutZeroScore();

        int values = System.Enum.GetValues(typeof(enums.Chip)).Length;
        int[] ranks = new int[ChipObjects.Length];
        for (int i = 0; i < ranks.Length; i++)
        {
            ranks[i] = i % values;
        }
        Shuffle(ranks);

        Chips = new Chip[ChipObjects.Length];
        FlippedChips.Clear();
        for (int i = 0; i < Chips.Length; i++)
        {
            Chips[i] = new Chip((enums.Chip)ranks[i]);
            Chips[i].Initialize(ChipObjects[i]);
            Chips[i].FaceDown();
        }
    }

    /// <summary>
    /// The first chip whose value was flipped before in this round makes the pair: it pays and
    /// ends the round.
    /// </summary>
    public void ChipFlip(Chip Flipped)
    {
        Chip match = FlippedChips.Find(c => c.Rank == Flipped.Rank);
        if (match == null)
        {
            FlippedChips.Add(Flipped);
            return;
        }

        match.Flash();
        Flipped.Flash();
        SoundManager.PlayMatchMeWin();
        // Paid while the bonus state lasts, so LastWin adds up.
        switch (Flipped.Rank)
        {
            case enums.Chip.TenM:
                CreditManager.Instance.AddScore(10000000);
                break;
            case enums.Chip.EightyK:
                CreditManager.Instance.AddScore(80000);
                break;
            case enums.Chip.FourtyK:
                CreditManager.Instance.AddScore(40000);
                break;
            case enums.Chip.Twenty5k:
                CreditManager.Instance.AddScore(25000);
                break;
            case enums.Chip.x3:
                BonusManager.Instance.mul = 3;
                break;
        }
        foreach (Chip chip in Chips)
        {
            chip.DisableButton();
        }
        GameManager.GameState = GameManager.State.Gameplay_Poker;
    }

    /// <summary>
    /// Card i takes the deck's next card; the deck holds suit * 13 + rank - 1.
    /// </summary>
    private void DealCard(int i)
    {
        Cards[i].Init(Deck[NextCard] % 13 + 1, Deck[NextCard] / 13);
        NextCard++;
        Cards[i].SetCard(CardObjects[i]);
    }

    private static void Shuffle(int[] Items)
    {
        for (int i = Items.Length - 1; i > 0; i--)
        {
            int j = Random.Range(0, i + 1);
            int swap = Items[i];
            Items[i] = Items[j];
            Items[j] = swap;
        }
    }
}
