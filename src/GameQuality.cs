/// <summary>
/// Value 0, GameQuality_Low, is the default.
/// </summary>
public enum GameQuality
{
    GameQuality_Low,
    GameQuality_High
}
