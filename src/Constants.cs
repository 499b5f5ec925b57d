/*
 * Holds the game's shared fixed values: colours, payouts, bet limits, PlayerPrefs keys, on-screen
 * text, delays, level names and palette tables. Several arrays are parallel and are read by the
 * same index, such as WIN_HANDS with HAND_NAMES and MESSAGETEXT_INFO with NAMES_INFO_BUTTON, so
 * their order and lengths must change together. CreditManager reads KEY_SCORE, DEFAULT_CREDITS and
 * MulCount, and Chip reads POKERLOCK_DEFAULT_POSITION and the chip colours. HAND_PRICES is the
 * only field that is neither const nor readonly.
 */
using UnityEngine;

public class Constants
{


    /// <summary>
    /// Card.SetSymbol uses BLACK and RED for the rank numbers, and Chip.SetImage uses BLACK, GREEN,
    /// BLUE and CHIP_RED for chip circles.
    /// </summary>
    public static readonly Color BLACK = new Color(0f, 0f, 0f);
    /// <summary>
    /// Written as byte values over 255, so this equals Color32(200, 9, 9, 255). The Color32 fields
    /// below convert implicitly to Color.
    /// </summary>
    public static readonly Color RED = new Color(200f / 255f, 9f / 255f, 9f / 255f);
    /// <summary>
    /// Chip.SetImage uses this for the Twenty5k chip, apart from RED, which colours the red card
    /// numbers.
    /// </summary>
    public static readonly Color CHIP_RED = new Color32(210, 0, 17, 255);
    public static readonly Color GREEN = new Color32(105, 166, 17, 255);
    public static readonly Color BLUE = new Color32(72, 110, 181, 255);
    public static readonly Color GOLDEN = new Color32(219, 191, 91, 255);
    public static readonly Color WHITE = new Color32(255, 255, 255, 255);

    public const string SCENE_GAMEPLAY = "Home Screen";

    public const int DEBUG = 1;

    public const int BLACKJACK_HIGHER = 21;
    public const int BLACKJACK_LOWER = 18;


    public const int WIN_ROYAL_FLUSH = 4000;
    public const int WIN_STRAIGHT_FLUSH = 250;
    public const int WIN_4_ACES = 800;
    public const int WIN_4_2S_3S_4S = 400;
    public const int WIN_4_5S_THROUGH_K = 250;
    public const int WIN_FULL_HOUSE = 45;
    public const int WIN_FLUSH = 35;
    public const int WIN_STRAIGHT = 30;
    public const int WIN_3_OF_A_KIND = 15;
    public const int WIN_TWO_PAIR = 5;
    public const int WIN_JACKS_OR_BETTER = 5;
    /// <summary>
    /// Holds eleven entries, ordered from the highest hand to the lowest and matched by index to
    /// HAND_NAMES. Index 2 is "4 ACES" paying 800, and index 10 is "JACKS OR BETTER" paying 5.
    /// Reordering one array without the other pairs names with other payouts.
    /// </summary>
    public static readonly int[] WIN_HANDS = new int[] { WIN_ROYAL_FLUSH,
                                                        WIN_STRAIGHT_FLUSH,
                                                        WIN_4_ACES,
                                                        WIN_4_2S_3S_4S,
                                                        WIN_4_5S_THROUGH_K,
                                                        WIN_FULL_HOUSE,
                                                        WIN_FLUSH,
                                                        WIN_STRAIGHT,
                                                        WIN_3_OF_A_KIND,
                                                        WIN_TWO_PAIR,
                                                        WIN_JACKS_OR_BETTER};
    public const int MAX_BET = 5;
    /// <summary>
    /// CreditManager.AddScore multiplies a win by the bonus multiplier when HandCount % MulCount ==
    /// 1 and HandCount &gt; 1. With 20, the first qualifying hands are 21, 41 and 61.
    /// </summary>
    public const int MulCount = 20;
    public const int DEFAULT_BET = 1000;
    /// <summary>
    /// Kept as a string because CreditManager saves the score with PlayerPrefs.SetString and parses
    /// it with Convert.ToInt64. The text must therefore stay a valid whole number.
    /// </summary>
    public const string DEFAULT_CREDITS = "1000000";
    public const int MAX_BET_MULTIPLIER = 10;
    public const int MAX_BET_MULTIPLIER_FOR_SALE = 7;

    /// <summary>
    /// These are PlayerPrefs keys, so changing a value makes the game read its default instead of
    /// the entry already saved.
    /// </summary>
    public const string KEY_KEYS = "KEYS";
    /// <summary>
    /// The trailing space is part of the key and has to match exactly wherever the key is read or
    /// written.
    /// </summary>
    public const string KEY_BonusIncreaseCount = "BonusIncreaseCount ";
    public const string KEY_DoubleCount = "DoubleCount";
    public const string KEY_CURRENT_THEME = "CURRENT_THEME";
    public const string KEY_DOUBLE_UPS = "DOUBLE_UPS";
    public const string KEY_SHOW_ADS = "SHOW_ADS";
    public const string KEY_NEXT_STATIC_AD_AT = "NEXT_STATIC_AD_AT";
    public const string KEY_MAX_MULIPLIER = "MAX_MULTIPLIER";
    public const string KEY_CURRENT_MULIPLIER = "CURRENT_MULIPLIER";
    public const string KEY_SOUND = "SOUND";
    /// <summary>
    /// The credit total is stored as text under this key, so it can exceed the int range of
    /// PlayerPrefs.SetInt.
    /// </summary>
    public const string KEY_SCORE = "SCORE";
    public const string KEY_AUTO_GAMBLE = "GAMBLE";
    public const string KEY_AUTO_HOLD = "HOLD";
    public const string KEY_LAST_PLAY_DATE = "LAST_PLAY_DATE";
    public const string KEY_HAND_STATUS = "HAND_STATUS";
    public const string KEY_HAND_PLAYED_COUNT = "HAND_PLAYED_COUNT";
    public const string KEY_FREE_KEY_AWARDED = "FREE_KEY_AWARDED";
    public const string KEY_Wheel_Seq ="WHEEL_SEQ";

    public const string ADTYPE_VIDEO = "Video";
    public const string ADTYPE_STATIC = "Static";

    public const string STATUS_WIN_TEXT = "YOU WIN!";
    public const string STATUS_DRAW_TEXT = "A PUSH";
    /// <summary>
    /// Holds four entries, so any index used to pick from it must stay in 0 to 3.
    /// </summary>
    public static readonly string[] STATUS_LOSE_TEXT = new string[] { "OOPS!", "OOPS!", "BAD LUCK", "OOPS!" };

    public const float CARD_DEALING_DELAY = 0.08f;
    public const float CARD_SHUFFLE_DELAY = 0.8f;
    public const float AUTO_GAMBLE_DELAY = 2.5f;

    public const float BLACKJACK_PLAYER_CARDS_GRID_SPACING_X = -108f;
    public const float BLACKJACK_PLAYER_CARDS_GRID_SPACING_Y = 0f;
    public const int BLACKJACK_MULTIPLIER_START = 4;
    public const int BLACKJACK_MULTIPLIER_END = 2;

    public const string HEADING_HIT_OR_SURRENDER = "HIT OR SURRENDER";
    public const string HEADING_DOUBLE_OR_COLLECT = "DOUBLE OR COLLECT";
    public const string HEADING_LOSE = "YOU LOSE";
    public const string HEADING_PUSH = "DRAW";

    public const string PARA_HIT_OR_SURRENDER = "WHEN YOU SURRENDER, YOU LOSE HALF OF YOUR WINNING CREDITS";
    public const string PARA_DOUBLE_OR_COLLECT = "COLLECT THE WINNINGS OR BET THEM AGAIN TO DOUBLE THEM UP";
    public const string PARA_LOSE = "YOU LOST THIS HAND. BETTER LUCK NEXT TIME";
    public const string PARA_PUSH = "PRESS DEAL TO TRY AGAIN";

    public const string MESSAGETEXT_COMPLETE_POKER_HAND = "PLEASE COMPLETE THIS HAND OF POKER!";
    public const string MESSAGETEXT_COMPLETE_BLACKJACK = "PLEASE COMPLETE THIS HAND OF BLACK JACK!";
    public const string MESSAGETEXT_COMPLETE_BONUS = "PLEASE COMPLETE THE BONUS ROUND!";
    public const string MESSAGETEXT_CHANCE_ADDED = "YOU WON ANOTHER CHANCE!";
    public const string MESSAGETEXT_LOWER_BET = "PLEASE LOWER YOUR BET OR BUY MORE CREDITS!";
    public const string MESSAGETEXT_INSUFFICIENT_KEYS = "YOU DON'T HAVE ENOUGH KEYS!";
    /// <summary>
    /// The escaped \n and \t sequences in these messages become line breaks and tabs in the shown
    /// text.
    /// </summary>
    public const string MESSAGETEXT_INFO_LEVELS = "In order to unlock the next betting\nlevel, the player has to win all 11 Hands in the Paytable. The player has the option to skip a stage Hand by trading keys without getting a payout for that Hand.";
    public const string MESSAGETEXT_INFO_RULES = "Moving from level to level or increasing bets requires players to win all of the 11 combinations in the pay table or you can trade in some of the winning credits for any of the top 5 Payout combinations such as Royal Flush, Straight flush, 4 aces, 4-2s-3's-4's and any 4 of the kind 5's Throu K's. There are 6 combinations in the game player must win and they are not tradable, These 6 combinations are; Jacks or Better, Two Pair, 3 of the Kind, Straight, Flush and Full house.";
    public const string MESSAGETEXT_INFO_BLACKJACK = "This is an unlimited double feature that is activated after every winning poker hand.\nThe dealer will always be locked at 17.";
    public const string MESSAGETEXT_INFO_MATCH_ME = "Match 2 chips with the same value to win the amount of matching chips. Chips value ranges from 25k to 10 Million";
    public const string MESSAGETEXT_INFO_KEYS = "Keys are earned:\n\t\tFor every full house won.\n\t\tFor every 50 to 100 hands played.\n\t\tEvery day if your total credits are less than 500k.";
    public const string MESSAGETEXT_INFO_REMOVE_ADS = "All ads are removed on first purchase.";
    public const string MESSAGETEXT_INSUFFICIENT_BALANCE = "Your credits are insufficient to make this conversion.\n\nPlease try again later when your credit reaches 10 million or higher. Best of luck to you.\n\nWIN BIG";
    public const string MESSAGETEXT_LEVEL_LOCKED = "In order to move to the next betting level, you have to win/trade all 11 poker hands. For more information, please click on the suit symbol below";
    /// <summary>
    /// Holds six messages matched by index to NAMES_INFO_BUTTON. Rules, bonus (the match-me text),
    /// blackjack, remove ad and earning keys take indices 0 to 4, and the levels text at index 5
    /// has no label there.
    /// </summary>
    public static readonly string[] MESSAGETEXT_INFO = new string[] { MESSAGETEXT_INFO_RULES, MESSAGETEXT_INFO_MATCH_ME, MESSAGETEXT_INFO_BLACKJACK, MESSAGETEXT_INFO_REMOVE_ADS, MESSAGETEXT_INFO_KEYS, MESSAGETEXT_INFO_LEVELS };

    /// <summary>
    /// Holds five labels, one for each of the first five MESSAGETEXT_INFO entries in the same
    /// order.
    /// </summary>
    public static readonly string[] NAMES_INFO_BUTTON = new string[] { "rules", "bonus", "blackjack", "remove ad", "earning keys" };
    public static readonly int[] WheelSeq = new int[]{1,2,4,3,2,13,5,7,11,0,8,9,6,11,10,2,13,12,7,4};
    /// <summary>
    /// Holds eleven entries read by index; after the leading 0 each value is 50 or 75.
    /// </summary>
    public static readonly int[] KEYS_AWARD_AT_HANDS_PLAYED = new int[] { 0, 50, 50, 50, 75, 75, 75, 75, 75, 75, 75 };

    /// <summary>
    /// Never initialised here, so it is null until assigned, and indexing it before then throws.
    /// </summary>
    public static long[,] HAND_PRICES;

    /// <summary>
    /// Display names for the eleven hands, in WIN_HANDS order.
    /// </summary>
    public static readonly string[] HAND_NAMES = new string[] { "ROYAL FLUSH" ,
                                                                "STRAIGHT FLUSH",
                                                                "4 ACES" ,
                                                                "4 2's, 3's, 4's",
                                                                "4-5's THRU K" ,
                                                                "FULL HOUSE",
                                                                "FLUSH",
                                                                "STRAIGHT",
                                                                "3 OF A KIND",
                                                                "TWO PAIR",
                                                                "JACKS OR BETTER"};


    /// <summary>
    /// Holds ten names, one per level up to MAX_LEVELS, read by the same index as LEVEL_NUMBERS.
    /// For example, index 0 pairs Athens with LV-1/10.
    /// </summary>
    public static readonly string[] LEVEL_NAMES = new string[] { "Athens",
                                                                "Rome",
                                                                "London",
                                                                "Sydney",
                                                                "Barcelona",
                                                                "Toronto",
                                                                "Bangkok",
                                                                "Moscow",
                                                                "Mexico City",
                                                                "Las Vegas"};
    public static readonly string[] LEVEL_NUMBERS = new string[] { "LV-1/10",
                                                                "LV-2/10",
                                                                "LV-3/10",
                                                                "LV-4/10",
                                                                "LV-5/10",
                                                                "LV-6/10",
                                                                "LV-7/10",
                                                                "LV-8/10",
                                                                "LV-9/10",
                                                                "LV-10/10"};
    /// <summary>
    /// Matches the /10 tail of each LEVEL_NUMBERS entry and the value of MAX_LEVELS, so all three
    /// must change together if the level count changes.
    /// </summary>
    private const string LEVEL_NUMBERS_SUFFIX = "/10";
    public const int MAX_LEVELS = 10;

    public const string LABELTEXT_INCOMPLETE = "NOT\nCOMPLETED";
    public const string LABELTEXT_COMPLETE = "COMPLETED";
    public const string LABELTEXT_BOUGHT = "TRADED";
    public const string LABELTEXT_BUY_PREFIX = "WIN OR UNLOCK\nWITH ";
    public const string LABELTEXT_BUY_SUFFIX = " = VALUE ";

    public const string LABELTEXT_CONFIRM = "CONFIRM";

    public static readonly int[] NEXT_IMAGE_AD_AT = new int[] { 7, 10, 15 };
    /// <summary>
    /// Chip.FaceDown moves its child 1 here. The two-argument Vector3 constructor sets z to 0.
    /// </summary>
    public static readonly Vector3 POKERLOCK_DEFAULT_POSITION = new Vector3(0.57f, -3.04f);
    /// <summary>
    /// Holds eleven entries starting with 0, each larger than the one before: 1, 10, 100 and up to
    /// 1000000.
    /// </summary>
    public static readonly int[] MULTIPLIERS = new int[] { 0, 1, 10, 100, 1000, 10000, 25000, 50000, 100000, 500000, 1000000 };
    /// <summary>
    /// Each COLORS_ array holds four entries, so an index shared across them must stay in 0 to 3.
    /// </summary>
    public static readonly Color32[] COLORS_BG = new Color32[] {
                                              new Color32(105,52,52,255),
                                              new Color32(37, 77, 14, 255),
                                              new Color32(64,38,3, 255),
                                              new Color32(21,42,81,255)};
    public static readonly Color32[] COLORS_CARDS = new Color32[] {
                                              new Color32(255,45,45,255),
                                              new Color32(150,157,77,255),
                                              new Color32(202,90,34,255),
                                              new Color32(36,117,212,255)};
    public static readonly Color32[] COLORS_TEXTS = new Color32[] {
                                              new Color32(208,78,78,255),
                                              new Color32(146,208,109,255),
                                              new Color32(253,183,80,255),
                                              new Color32(86,152,255,255)};
    public static readonly Color32[] COLORS_EVERYTHING_ELSE = new Color32[] {
                                              new Color32(188,61,61,255),
                                              new Color32(104,141,82,255),
                                              new Color32(255,153,68,255),
                                              new Color32(86,143,255,255)};
    public static readonly Color32[] COLORS_HOLD = new Color32[] {
                                              new Color32(229,138,138,255),
                                              new Color32(152,191,129,255),
                                              new Color32(244,190,113,255),
                                              new Color32(116,164,240,255)};
}
