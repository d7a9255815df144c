/*
 * Static pass-throughs that forward float writes, property checks and texture reads directly to a
 * Unity Material, with no extra checks.
 */
using UnityEngine;

public class QuanoRia_MaterialTools
{
    public static void SetFloat(Material mat, string propertyName, float value)
    {
        mat.SetFloat(propertyName, value);
    }

    public static bool HasProperty(Material mat, string propertyName)
    {
        return mat.HasProperty(propertyName);
    }

    public static Texture GetTexture(Material mat, string propertyName)
    {
        return mat.GetTexture(propertyName);
    }
}
