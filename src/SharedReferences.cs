/*
 * Holds inspector-assigned sprites, a card prefab and audio sources in one scene object, which any
 * script can reach through the static Instance field. Awake makes the first copy to wake the
 * shared one and destroys the GameObject of any later copy, so only one set of references is in
 * use. Instance stays null until some Awake has run, so code that reads it earlier fails.
 */
using UnityEngine;
using UnityEngine.UI;

public class SharedReferences : MonoBehaviour 
{
    //singleton
    public static SharedReferences Instance;

    //sprites
    public Sprite SpriteSurrender;  
    public Sprite SpriteDoubleUp;
    public Sprite SpriteCollect;
    public Sprite SpriteDeal;
    public Sprite SpriteHit;
    public Sprite SpriteClubs;
    public Sprite SpriteSpades;
    public Sprite SpriteDiamonds;
    public Sprite SpriteHearts;
    public Sprite SpriteClubsOutlined;
    public Sprite SpriteSpadesOutlined;
    public Sprite SpriteDiamondsOutlined;
    public Sprite SpriteHeartsOutlined;
    public Sprite SpriteClubsOutlinedWhite;
    public Sprite SpriteSpadesOutlinedWhite;
    public Sprite SpriteDiamondsOutlinedWhite;
    public Sprite SpriteHeartsOutlinedWhite;
    public Sprite SpriteCardFaceDown;
    public Sprite SpriteCardFaceUp;
    public Sprite SpriteKing;
    public Sprite SpriteQueen;
    public Sprite SpriteJack;
    public Sprite SpriteGreenBG;
    public Sprite SpriteRedBG;
    public Sprite SpriteWhiteBG;
    public Sprite SpriteRoyalFlush;
    public Sprite SpriteStraightFlush;
    public Sprite SpriteFourAs;
    public Sprite SpriteFour2s3s4s;
    public Sprite SpriteFour5sThroughK;
    public Sprite SpriteFullHouse;
    public Sprite SpriteFlush;
    public Sprite SpriteStraight;
    public Sprite SpriteThreeOfAKind;
    public Sprite SpriteTwoPair;
    public Sprite SpriteJacksOrBetter;

    public Sprite Sprite10M;
    public Sprite Sprite80K;
    public Sprite Sprite40K;
    public Sprite Sprite25K;
    public Sprite Spritex3;

    public Sprite SpritePokerLockActivated;
    public Sprite SpritePokerLockStarted;
    public Sprite SpriteMoreChances;
    /// <summary>
    /// The level symbol and background arrays are sized in the inspector, and nothing here checks
    /// an index against their length.
    /// </summary>
    public Sprite[] SpriteLevelSymbol;
    public Sprite[] SpriteLevelSymbolWhite;
    public Sprite[] SpriteBG;

    //prefabs
    public GameObject PrefabBlackJackCard;

    //audio
    public AudioSource AudioCardPlaced;
    public AudioSource AudioCardShuffle;
    public AudioSource AudioWin;
    public AudioSource AudioLose;
    public AudioSource AudioClick;
    public AudioSource AudioMatchMeWin;
    public AudioSource AudioKeyAward;
    public AudioSource AudioChirp;
    public AudioSource AudioFireWorks;
    public AudioSource AudioWheel;

    //methods
    void Awake()
    {
        //Singleton
        if (Instance == null)
        {
            // Instance is only set during Awake, so other scripts should read it from Start or
            // later, since the order in which Awake runs across scripts is not guaranteed.
            Instance = this;
        }
        else if (Instance != this)
        {
            // This destroys the whole GameObject, not just this component, so any other components
            // on a duplicate are removed with it.
            Destroy(gameObject);
        }
    }
}
