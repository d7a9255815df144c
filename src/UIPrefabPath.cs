/// <summary>
/// 统一放置UI路径，方便检查，修改，统一管理
/// </summary>
public class UIPrefabPath
{
    //---------------------------Atlas Path ------------------------------
    public const string ATLAS_COMMON = "SpritAtlas/Common/CommonAtlas.spriteatlas";
    /// <summary>
    /// Every atlas path here sits under SpritAtlas/Common and ends in .spriteatlas, so moving that
    /// folder means editing each constant.
    /// </summary>
    public const string ATLAS_COMMON_BACK = "SpritAtlas/Common/CommonBackAtlas.spriteatlas";
    public const string ATLAS_EQUIP = "SpritAtlas/Common/EquipPartsAtlas.spriteatlas";
    public const string ATLAS_HERO_HEAD = "SpritAtlas/Common/HeroHeadAtlas.spriteatlas";
    public const string ATLAS_HERO_NAME = "SpritAtlas/Common/HeroNameAtlas.spriteatlas";
    /// <summary>
    /// Skill sprites come from two separate atlas files, each with its own constant.
    /// </summary>
    public const string ATLAS_HERO_SKILL_1 = "SpritAtlas/Common/HeroSkill1_Atlas.spriteatlas";
    public const string ATLAS_HERO_SKILL_2 = "SpritAtlas/Common/HeroSkill2_Atlas.spriteatlas";
    /// <summary>
    /// Here and in the two tower entries the constant name and the file name differ; the path
    /// string is what must match the asset on disk.
    /// </summary>
    public const string ATLAS_ICON_CONSUME = "SpritAtlas/Common/ItemAtlas.spriteatlas";
    public const string ATLAS_TOWER_NAME = "SpritAtlas/Common/TowelIconAtlas.spriteatlas";
    public const string ATLAS_TOWER_SKILL = "SpritAtlas/Common/TowelSkillAtlas.spriteatlas";
    //------------------older------------------------------
    public const string EFFECT_FRUIT_BALL = "Effects/2D_Effects/jiguangjieshuo/effect_fruitwin.prefab";

}
