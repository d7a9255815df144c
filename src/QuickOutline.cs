using UnityEngine;

/// <summary>
/// Outline drawn around a model; HelperTools.SetQuickOutline shows or hides it and sets its width.
/// </summary>
public class QuickOutline : MonoBehaviour
{
    public float OutlineWidth = 2f;
}
