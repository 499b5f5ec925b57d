public class enums
{
    /// <summary>
    /// Card.Init casts the rank's int straight to this, so the values are the ranks themselves.
    /// </summary>
    public enum Rank
    {
        Ace = 1,
        Two,
        Three,
        Four,
        Five,
        Six,
        Seven,
        Eight,
        Nine,
        Ten,
        Jack,
        Queen,
        King
    }

    /// <summary>
    /// 0–3: Hand indexes its suit arrays by these values.
    /// </summary>
    public enum Suit
    {
        Hearts,
        Spades,
        Clubs,
        Diamonds
    }

    public enum Chip
    {
        TenM,
        EightyK,
        FourtyK,
        x3,
        Twenty5k
    }
}
