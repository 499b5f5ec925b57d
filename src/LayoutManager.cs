/*
 * Keeps one live layout manager, whose status text asks for a lower bet when the credits cannot
 * cover a hand, and counts awarded keys in the saved prefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class LayoutManager : MonoBehaviour
{
    public static LayoutManager Instance;
    public Text playerStatusText;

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

    /// <summary>
    /// Asks to lower the bet while the credits are below one hand's stake.
    /// </summary>
    public void CheckPlayerStatus()
    {
        if (playerStatusText)
        {
            playerStatusText.text = CreditManager.Score < SettingsManager.Stake ? Constants.MESSAGETEXT_LOWER_BET : "";
        }
    }

    public void AwardKeys(bool Free)
    {
        // Adds one to the saved key count, starting from 0 when none is saved.
        PlayerPrefs.SetInt(Constants.KEY_KEYS, PlayerPrefs.GetInt(Constants.KEY_KEYS, 0) + 1);
        SoundManager.PlayKeyAward();
    }
}
