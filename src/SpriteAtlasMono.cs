/*
 * Builds a lookup from atlas name to SpriteAtlas in Awake, using the atlases listed in the
 * inspector. It then uses that lookup to set sprites on UI Images or SpriteRenderers, or to return
 * them to callers. Lookups made before Awake find nothing, and OnDestroy empties both collections.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.U2D;

[SLua.CustomLuaClassAttribute]
public class SpriteAtlasMono : MonoBehaviour
{
    public List<SpriteAtlas> atlasList = new List<SpriteAtlas>();
    /// <summary>
    /// Keyed by each atlas asset's own name and filled once in Awake, so later changes to atlasList
    /// are not seen.
    /// </summary>
    private Dictionary<string, SpriteAtlas> _atlasMap = new Dictionary<string, SpriteAtlas>();

    void Awake()
    {
        for (int a = 0; a < atlasList.Count; a++)
        {
            // Dictionary.Add throws if two listed atlases share a name.
            _atlasMap.Add(atlasList[a].name, atlasList[a]);
        }
    }

	private void OnDestroy()
	{
		atlasList.Clear();
		_atlasMap.Clear();
	}

	/// <summary>
	/// The lookup has two steps. An unknown atlas and an unknown sprite each log their own error
	/// and leave the current sprite unchanged.
	/// </summary>
	public void SetSprite(Image image, string atlasName, string spriteName)
    {
        if (_atlasMap.ContainsKey(atlasName))
        {
            Sprite s = _atlasMap[atlasName].GetSprite(spriteName);
            if (s != null)
            {
                image.sprite = s;
            }
            else
            {
                Debug.LogError("SpriteAtlasMono未找到精灵：" + atlasName + "." + spriteName);
            }
        }
        else
        {
            Debug.LogError("SpriteAtlasMono未找到图集：" + atlasName + "." + spriteName);
        }
    }

    public void SetSprite(SpriteRenderer image, string atlasName, string spriteName)
    {
        if (_atlasMap.ContainsKey(atlasName))
        {
            Sprite s = _atlasMap[atlasName].GetSprite(spriteName);
            if (s != null)
            {
                image.sprite = s;
            }
            else
            {
                Debug.LogError("SpriteAtlasMono未找到精灵：" + atlasName + "." + spriteName);
            }
        }
        else
        {
            Debug.LogError("SpriteAtlasMono未找到图集：" + atlasName + "." + spriteName);
        }
    }

    /// <summary>
    /// Returns null both for an unknown atlas and for a sprite the atlas lacks, without logging, so
    /// callers must check the result.
    /// </summary>
    public Sprite GetImageSprite(string atlasName, string spriteName)
    {
        if (_atlasMap.ContainsKey(atlasName))
        {
            return _atlasMap[atlasName].GetSprite(spriteName);
        }
        return null;
    }
}
