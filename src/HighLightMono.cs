/*
 * Brightens a UI object and restores it: Set adds this component if needed and scales the RGB of
 * every Graphic under the object while remembering the old colours, and Reverse puts them back.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 按下高亮：Set 把物体及其子物体上所有 Graphic 的颜色提亮 value 倍（透明度不变），Reverse 还原
/// </summary>
public class HighLightMono : MonoBehaviour
{
    private Graphic[] graphics;
    private Color[] colors;

    public static void Set(GameObject go, float value)
    {
        HighLightMono mono = go.GetComponent<HighLightMono>();
        if (mono == null)
        {
            mono = go.AddComponent<HighLightMono>();
        }
        mono.Apply(value);
    }

    public static void Reverse(GameObject go)
    {
        HighLightMono mono = go.GetComponent<HighLightMono>();
        if (mono != null)
        {
            mono.Restore();
        }
    }

    private void Apply(float value)
    {
        // Restoring first keeps repeated Set calls from compounding: value 1.5 on (0.4, 0.4, 0.4,
        // 0.8) always gives (0.6, 0.6, 0.6, 0.8).
        Restore();
        // Inactive children are included; Graphics added after this call are not touched.
        graphics = GetComponentsInChildren<Graphic>(true);
        colors = new Color[graphics.Length];
        for (int i = 0; i < graphics.Length; i++)
        {
            Color c = graphics[i].color;
            colors[i] = c;
            graphics[i].color = new Color(c.r * value, c.g * value, c.b * value, c.a);
        }
    }

    private void Restore()
    {
        // Graphics destroyed since Apply are skipped.
        if (graphics == null) return;
        for (int i = 0; i < graphics.Length; i++)
        {
            if (graphics[i] != null) graphics[i].color = colors[i];
        }
        graphics = null;
    }
}
