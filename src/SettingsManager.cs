using UnityEngine;

/// <summary>
/// Loads the saved settings in Awake and keeps them as statics.
/// </summary>
public class SettingsManager : MonoBehaviour
{
    public static SettingsManager Instance;
    public static bool Sound, AutoHold;
    public static int CurrentBetMultiplier;
    private HandStatusWrapper HandStatuses;

    /// <summary>
    /// The stake of one hand at the current bet level.
    /// </summary>
    public static long Stake
    {
        get { return (long)Constants.MAX_BET * Constants.DEFAULT_BET * Constants.MULTIPLIERS[CurrentBetMultiplier]; }
    }

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else if (Instance != this)
        {
            Destroy(gameObject);
            return;
        }

        Sound = PlayerPrefs.GetInt(Constants.KEY_SOUND, 1) == 1;
        AutoHold = PlayerPrefs.GetInt(Constants.KEY_AUTO_HOLD, 1) == 1;
        CurrentBetMultiplier = PlayerPrefs.GetInt(Constants.KEY_CURRENT_MULIPLIER, 1);
        HandStatuses = JsonUtility.FromJson<HandStatusWrapper>(PlayerPrefs.GetString(Constants.KEY_HAND_STATUS, JsonUtility.ToJson(new HandStatusWrapper())));
    }

    /// <summary>
    /// Marks the paytable hand (0 royal flush to 10 jacks or better) as completed, or as traded.
    /// </summary>
    public void UpdateHandStatus(int Hand, bool Traded)
    {
        HandStatuses.Status[Hand] = Traded ? HandStatus.Traded : HandStatus.Complete;
        PlayerPrefs.SetString(Constants.KEY_HAND_STATUS, JsonUtility.ToJson(HandStatuses));
    }
}
