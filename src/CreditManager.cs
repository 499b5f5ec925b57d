/*
 * Keeps the credit total, current bet and last win in static fields and mirrors them to the screen
 * and to PlayerPrefs. Awake keeps a single instance, Start loads the saved score, and InitGameplay
 * finds the text labels by name. Until the labels are found, UpdateScore skips them. AddScore and
 * BuyScore both change the total, save it and ask LayoutManager to recheck the player status, but
 * only AddScore applies the bonus multiplier and updates LastWin.
 */
using Game;
using System;
using UnityEngine;
using UnityEngine.UI;

public class CreditManager : MonoBehaviour
{
    public static CreditManager Instance;
    public static long Score, Bet, LastWin;
    public static bool MulFlag = false;
    public Text ScoreText, LastWinText, DoubleToText;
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

    private void Start()
    {
        MulFlag = false;

        Score = Convert.ToInt64(PlayerPrefs.GetString(Constants.KEY_SCORE, Constants.DEFAULT_CREDITS));
    }

    public void PutZeroScore()
    {
        LastWin = 0;
        PutLongEng(LastWinText, LastWin);
    }

    public void AddScore(long Score)
    {
        // Only wins touch LastWin or the multiplier. A negative amount, such as the deduction in
        // InitDouble, only subtracts.
        if (Score > 0)
        {
            if (GameManager.Instance.HandCount % Constants.MulCount == 1 && GameManager.Instance.HandCount > 1 && MulFlag == false)
            {
                Score = Score * BonusManager.Instance.mul;
                // Setting the flag makes the multiplier apply once. For example, on hand 21 a 500
                // win with mul 3 adds 1500, and later wins add their plain amount until MulFlag is
                // cleared, as Start does.
                MulFlag = true;
            }

            // During the bonus round wins add up in LastWin; otherwise each win replaces it.
            if (Game.GameManager.GameState == Game.GameManager.State.Gameplay_Bonus)
            {
                LastWin = LastWin + Score;
            }
            else
            {
                LastWin = Score;
            }
        }

        CreditManager.Score += Score;

        PlayerPrefs.SetString(Constants.KEY_SCORE, CreditManager.Score.ToString());

        UpdateScore();

        LayoutManager.Instance.CheckPlayerStatus();
    }

    public void BuyScore(long Score)
    {
        CreditManager.Score += Score;

        PlayerPrefs.SetString(Constants.KEY_SCORE, CreditManager.Score.ToString());

        UpdateScore();

        LayoutManager.Instance.CheckPlayerStatus();
    }
    public void InitGameplay()
    {
        ScoreText = GameObject.Find("Score Text").GetComponent<Text>();
        LastWinText = GameObject.Find("Last Win Text").GetComponent<Text>();
        DoubleToText = GameObject.Find("Double To Text").GetComponent<Text>();
        LayoutManager.Instance.playerStatusText = GameObject.Find("PlayerStatusText").GetComponent<Text>();
        UpdateScore();
        LayoutManager.Instance.CheckPlayerStatus();
    }


    private void PutLongEng(Text text, long Number)
    {

        // Values of a million or more are scaled and given a suffix. "#.###" keeps up to three
        // decimals and drops trailing zeros, so 2,500,000 shows as 2.5M and 1,000,000 as 1M.
        if (Number >= 1000000000000000)
        {
            text.text = (Number / 1000000000000000.0).ToString("#.###") + "Q";
        }
        else if (Number >= 1000000000000)
        {
            text.text = (Number / 1000000000000.0).ToString("#.###") + "T";
        }
        else if (Number >= 1000000000)
        {
            text.text = (Number / 1000000000.0).ToString("#.###") + "B";
        }
        else if (Number >= 1000000)
        {
            text.text = (Number / 1000000.0).ToString("#.###") + "M";
        }
        else
        {
            text.text = Number.ToString();
        }
    }
    public void PutLong(Text text, long Number)
    {
        text.text = Number.ToString("N0");
    }

    private void UpdateScore()
    {

        if (ScoreText)
        {
            PutLongEng(ScoreText, Score);
        }
        if (LastWinText)
        {
            PutLongEng(LastWinText, LastWin);
        }
    }

    /// <summary>
    /// Moves the whole last win into Bet and takes it from the score. With LastWin at 5000, the
    /// score drops by 5000 and DoubleToText shows 10000.
    /// </summary>
    public void InitDouble()
    {
        Bet = LastWin;
        AddScore(-Bet);
        PutLongEng(DoubleToText, Bet * 2);
    }
}
