using UnityEngine;

public class DesignContentScale
{
    /// <summary>
    /// Sets the window to the kept screen size, whole for ScreenType_One, half for ScreenType_Two.
    /// </summary>
    public static void SetScale(ScreenType type)
    {
        Vector2 size = Global.Instance.getCurrentScreenSize;
        int part = type == ScreenType.ScreenType_Two ? 2 : 1;
        Screen.SetResolution((int)size.x / part, (int)size.y / part, true);
    }
}
