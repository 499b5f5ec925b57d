/*
 * Holds one card's rank and suit and drives the UI prefab that shows it. Init stores the rank and
 * suit, then SetCard binds a prefab GameObject by fixed child indices, caches its parts, and
 * paints sprites, colours and rank text from the stored values, so Init must run before SetCard.
 * After binding, SetFaceUp, SetLock, SetHold, Dim and the enable and disable hold methods only
 * switch the cached objects on or off. The Hold toggle's change event feeds back into SetHold.
 */
using Game;
using UnityEngine;
using UnityEngine.UI;

public class Card
{
    private Text UpperNumber, LowerNumber;
    private Image Base, Picture, UpperSymbol, LowerSymbol, SmallSymbol;
    private GameObject DimOverlay, Lock, CardBack, CardOutline;
    private Toggle Hold;

    private bool Held, FaceUp, Locked;
    private GameObject CardObject { get; set; }
    private enums.Rank rank { get; set; }
    private enums.Suit suit { get; set; }
    public int RankInt, SuitInt;

    public Card() { }

    
    public bool GetFaceUp()
    {
        return FaceUp;
    }

    /// <summary>
    /// Plays the placement sound on every call, including the one SetCard makes while binding. With
    /// true it shows CardBack, hides the outline, makes Base transparent at once (duration 0) and
    /// hides child 1, which holds the face. False reverses each of these and also clears the dim
    /// overlay.
    /// </summary>
    public void SetFaceUp(bool FaceUp)
    {
        this.FaceUp = FaceUp;

        SoundManager.PlayCardPlaced();
        if (FaceUp)
        {
            CardBack.SetActive(true);
            CardOutline.SetActive(false);
            Base.CrossFadeAlpha(0, 0, false);
            Base.transform.GetChild(1).gameObject.SetActive(false);
        }
        else
        {
            CardBack.SetActive(false);
            CardOutline.SetActive(true);
            Base.CrossFadeAlpha(1, 0, false);
            Base.transform.GetChild(1).gameObject.SetActive(true);
            Dim(false);
        }
    }

    public void SetLock(bool Locked)
    {
        this.Locked = Locked;
        Lock.SetActive(Locked);
    }

    /// <summary>
    /// The early return stops a loop: setting Hold.isOn raises onValueChanged, whose listener calls
    /// SetHold again with the same value, and that call returns here at once.
    /// </summary>
    public void SetHold(bool Held)
    {
        if (this.Held == Held) return;
        this.Held = Held;
        if (Hold) Hold.isOn = Held;
    }

    public void EnableHold()
    {
        // Hold can be null when the prefab's child 1 has no Toggle, so this check, and those in
        // DisableHold and SetHold, skip it.
        if (Hold) Hold.interactable = true;
    }

    public void DisableHold()
    {
        if (Hold) Hold.interactable = false;
    }

    public bool GetHold()
    {
        return Held;
    }
    private bool FaceCard()
    {
        // Ranks above 10 are the face cards, so 11, 12 and 13 map to J, Q and K in RankToString.
        return RankInt > 10;
    }
    private void SetPicture()
    {
        if (FaceCard())
        {
            switch (rank)
            {
                case enums.Rank.Jack:
                    Picture.sprite = SharedReferences.Instance.SpriteJack;
                    break;
                case enums.Rank.Queen:
                    Picture.sprite = SharedReferences.Instance.SpriteQueen;
                    break;
                case enums.Rank.King:
                    Picture.sprite = SharedReferences.Instance.SpriteKing;
                    break;
            }
        }
    }
    private void SetColor(Color color)
    {
        LowerNumber.color = UpperNumber.color = color;
    }

    /// <summary>
    /// Indexed directly by RankInt, so valid ranks run from 0 to 13. For example, rank 1 shows A
    /// and rank 12 shows Q, while any rank outside that range throws.
    /// </summary>
    private static readonly string[] RankToString = new string[] { "0", "A", "2", "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K" };

    private void SetSymbol()
    {
        switch (suit)
        {
            case enums.Suit.Hearts:
                UpperSymbol.sprite = SharedReferences.Instance.SpriteHearts;
                LowerSymbol.sprite = SharedReferences.Instance.SpriteHeartsOutlined;
                SmallSymbol.sprite = SharedReferences.Instance.SpriteHeartsOutlinedWhite;
                SetColor(Constants.RED);
                break;
            case enums.Suit.Spades:
                UpperSymbol.sprite = SharedReferences.Instance.SpriteSpades;
                LowerSymbol.sprite = SharedReferences.Instance.SpriteSpadesOutlined;
                SmallSymbol.sprite = SharedReferences.Instance.SpriteSpadesOutlinedWhite;
                SetColor(Constants.BLACK);
                break;
            case enums.Suit.Clubs:
                UpperSymbol.sprite = SharedReferences.Instance.SpriteClubs;
                LowerSymbol.sprite = SharedReferences.Instance.SpriteClubsOutlined;
                SmallSymbol.sprite = SharedReferences.Instance.SpriteClubsOutlinedWhite;
                SetColor(Constants.BLACK);
                break;
            case enums.Suit.Diamonds:
                UpperSymbol.sprite = SharedReferences.Instance.SpriteDiamonds;
                LowerSymbol.sprite = SharedReferences.Instance.SpriteDiamondsOutlined;
                SmallSymbol.sprite = SharedReferences.Instance.SpriteDiamondsOutlinedWhite;
                SetColor(Constants.RED);
                break;
            // A suit outside the four cases leaves the prefab's sprites and number colour as they
            // are.
            default:
                break;
        }

    }

    public void Init(int rank, int suit)
    {
        this.rank = (enums.Rank)rank;
        this.suit = (enums.Suit)suit;
        RankInt = rank;
        SuitInt = suit;
    }

    public void Dim(bool Enable)
    {
        DimOverlay.SetActive(Enable);
    }
    public void SetCard(GameObject CardObject)
    {
        this.CardObject = CardObject;
        // Child 1 is also the face container read below. If it has no Toggle, Hold stays null,
        // which SetHold, EnableHold and DisableHold check.
        Hold = CardObject.transform.GetChild(1).GetComponent<Toggle>();
        DimOverlay = CardObject.transform.GetChild(2).gameObject;
        if (Hold != null)
        {
            Hold.onValueChanged.AddListener((x) =>
            {
                SetHold(x);
            });
        }

        CardBack = CardObject.transform.GetChild(0).gameObject;
        CardOutline = CardObject.transform.GetChild(3).gameObject;

        Transform face = CardObject.transform.GetChild(1);
        Picture = face.GetChild(0).GetComponent<Image>();
        UpperNumber = face.GetChild(1).GetComponent<Text>();
        LowerNumber = face.GetChild(2).GetComponent<Text>();
        UpperSymbol = face.GetChild(3).GetComponent<Image>();
        LowerSymbol = face.GetChild(4).GetComponent<Image>();
        SmallSymbol = face.GetChild(7).GetComponent<Image>();
        Lock = face.GetChild(6).gameObject;
        Lock.SetActive(false);

        Base = CardObject.GetComponent<Image>();
        SetPicture();
        SetSymbol();
        // CardBack, CardOutline, Base and DimOverlay must be assigned above this call, because
        // both branches of SetFaceUp use them.
        SetFaceUp(FaceUp);
        UpperNumber.text = LowerNumber.text = RankToString[RankInt];
        // Face cards show the picture and the lower symbol, while number cards hide both and show
        // only the upper symbol.
        if (FaceCard())
        {
            Picture.gameObject.SetActive(true);
            LowerSymbol.gameObject.SetActive(true);
            UpperSymbol.gameObject.SetActive(false);
        }
        else
        {
            Picture.gameObject.SetActive(false);
            LowerSymbol.gameObject.SetActive(false);
            UpperSymbol.gameObject.SetActive(true);
        }
    }
}
