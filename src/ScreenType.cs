/// <summary>
/// ScreenType_One is the whole kept screen size, ScreenType_Two half of it.
/// </summary>
public enum ScreenType
{
    ScreenType_One,
    ScreenType_Two
}
