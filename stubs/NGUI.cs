// Stand-in for the NGUI widgets, which cannot be had here: only the members that the scripts in
// src/ use. It draws nothing.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UISprite : MonoBehaviour
{
    public string spriteName;
    public float fillAmount;

    /// <summary>Sizes the widget to its sprite's art, which this stand-in does not have.</summary>
    public void MakePixelPerfect() { }
}

public class UIPlayTween : MonoBehaviour { }
