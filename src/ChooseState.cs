/// <summary>
/// Six named states, numbered 0 (SELECT) to 5 (RECHARGE) in order, so an unset ChooseState defaults
/// to SELECT.
/// </summary>
public enum ChooseState
{
    SELECT,
    UNSELECT,
    LOCK,
    Open,
    SIGN,
    RECHARGE
}
