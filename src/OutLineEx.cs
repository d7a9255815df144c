using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Text outline whose colour is set by HelperTools.SetTextColor.
/// </summary>
public class OutLineEx : Outline
{
    public Color OutlineColor
    {
        get { return effectColor; }
        set { effectColor = value; }
    }
}
