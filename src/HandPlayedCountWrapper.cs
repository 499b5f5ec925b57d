/// <summary>
/// Wraps an eleven-element int array, matching Hand's hand indices 0 to 10.
/// </summary>
public class HandPlayedCountWrapper
{
    public int[] Count = new int[11];
}
