/// <summary>
/// The state of one paytable hand, shown as Constants.LABELTEXT_INCOMPLETE, LABELTEXT_COMPLETE
/// and LABELTEXT_BOUGHT.
/// </summary>
public enum HandStatus
{
    Incomplete,
    Complete,
    Traded
}
