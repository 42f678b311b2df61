/// <summary>
/// Value 0, GameModelType_Normal, is the default.
/// </summary>
public enum GameModelType
{
    GameModelType_Normal,
    GameModelType_Level
}
