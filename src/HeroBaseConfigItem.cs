/*
 * Holds one hero row read from a SecurityElement. Parse converts each attribute by its column type
 * and keeps the result in a private object field behind a typed getter. It also passes the same
 * value to the base indexer under the attribute name. Getters unbox those fields, so they work
 * only after Parse, and each boxed type must match its getter exactly.
 */
using System;
using System.Globalization;

public class HeroBaseConfigItem : ConfigDataItemBase
{
	/// <summary>
	/// Each field holds the same boxed value that Parse also passes to the indexer.
	/// </summary>
	private object _name;
	/// <summary>
	/// key reads the base class _key field, which Parse fills from the key attribute first.
	/// </summary>
	public string key { get{return _key;} }
	/// <summary>
	/// Strings are cast rather than unboxed, so a missing value yields null here instead of an
	/// exception.
	/// </summary>
	public string name { get { return (string)_name; } }
	private object _isopen;
	/// <summary>
	/// Reading a numeric getter before Parse unboxes null and throws NullReferenceException.
	/// </summary>
	public int isopen { get { return (int)_isopen; } }
	private object _multiplex_heroid;
	public int multiplex_heroid { get { return (int)_multiplex_heroid; } }
	private object _mode1;
	public int mode1 { get { return (int)_mode1; } }
	private object _mode2;
	public int mode2 { get { return (int)_mode2; } }
	private object _desc;
	public string desc { get { return (string)_desc; } }
	private object _scale;
	/// <summary>
	/// Unboxing needs a boxed float here; a boxed double would throw InvalidCastException.
	/// </summary>
	public float scale { get { return (float)_scale; } }
	private object _scale2;
	public float scale2 { get { return (float)_scale2; } }
	private object _state;
	public int state { get { return (int)_state; } }
	private object _prop_type;
	public int prop_type { get { return (int)_prop_type; } }
	private object _ta_type;
	public int ta_type { get { return (int)_ta_type; } }
	private object _hero_prop;
	public int hero_prop { get { return (int)_hero_prop; } }
	private object _sex;
	public int sex { get { return (int)_sex; } }
	private object _move_speed;
	public float move_speed { get { return (float)_move_speed; } }
	private object _attack_speed;
	public float attack_speed { get { return (float)_attack_speed; } }
	private object _avatar;
	public string avatar { get { return (string)_avatar; } }
	private object _original_painting;
	public string original_painting { get { return (string)_original_painting; } }
	private object _skill_0;
	public int skill_0 { get { return (int)_skill_0; } }
	private object _skill_1;
	public int skill_1 { get { return (int)_skill_1; } }
	private object _skill_2;
	public int skill_2 { get { return (int)_skill_2; } }
	private object _skill2_grade;
	public int skill2_grade { get { return (int)_skill2_grade; } }
	private object _skill_3;
	public int skill_3 { get { return (int)_skill_3; } }
	private object _skill3_grade;
	public int skill3_grade { get { return (int)_skill3_grade; } }
	private object _skill_4;
	public int skill_4 { get { return (int)_skill_4; } }
	private object _skill4_grade;
	public int skill4_grade { get { return (int)_skill4_grade; } }
	private object _speak_1;
	public string speak_1 { get { return (string)_speak_1; } }
	private object _speak_2;
	public string speak_2 { get { return (string)_speak_2; } }
	private object _speak_3;
	public string speak_3 { get { return (string)_speak_3; } }
	private object _BattleScore_Weight;
	public float BattleScore_Weight { get { return (float)_BattleScore_Weight; } }
	/// <summary>
	/// A missing attribute gives null, so numeric columns read as 0 and string columns stay null.
	/// An empty or malformed number throws FormatException. Decimals parse with a dot, whatever the culture.
	/// </summary>
	public override void Parse(System.Security.SecurityElement element)
    {
        _key = element.Attribute("key");
        // Each value is written to its field and then passed to the base indexer under its
        // attribute name. When a column is added, both writes and a typed getter must be kept in
        // step.
        this["key"] = _key;
        _name = element.Attribute("name");
        this["name"] = _name;
        // Integer columns go through Convert.ToInt32 with the current culture, so text such as 2.5
        // throws FormatException rather than rounding.
        _isopen = Convert.ToInt32(element.Attribute("isopen"));
        this["isopen"] = _isopen;
        _multiplex_heroid = Convert.ToInt32(element.Attribute("multiplex_heroid"));
        this["multiplex_heroid"] = _multiplex_heroid;
        _mode1 = Convert.ToInt32(element.Attribute("mode1"));
        this["mode1"] = _mode1;
        _mode2 = Convert.ToInt32(element.Attribute("mode2"));
        this["mode2"] = _mode2;
        _desc = element.Attribute("desc");
        this["desc"] = _desc;
        // The parsed double is narrowed to float before boxing, as the scale getter requires. For
        // example, 1.25 stays exact, while 0.1 becomes the nearest float.
        _scale = (float)Convert.ToDouble(element.Attribute("scale"), CultureInfo.InvariantCulture);
        this["scale"] = _scale;
        _scale2 = (float)Convert.ToDouble(element.Attribute("scale2"), CultureInfo.InvariantCulture);
        this["scale2"] = _scale2;
        _state = Convert.ToInt32(element.Attribute("state"));
        this["state"] = _state;
        _prop_type = Convert.ToInt32(element.Attribute("prop_type"));
        this["prop_type"] = _prop_type;
        _ta_type = Convert.ToInt32(element.Attribute("ta_type"));
        this["ta_type"] = _ta_type;
        _hero_prop = Convert.ToInt32(element.Attribute("hero_prop"));
        this["hero_prop"] = _hero_prop;
        _sex = Convert.ToInt32(element.Attribute("sex"));
        this["sex"] = _sex;
        _move_speed = (float)Convert.ToDouble(element.Attribute("move_speed"), CultureInfo.InvariantCulture);
        this["move_speed"] = _move_speed;
        _attack_speed = (float)Convert.ToDouble(element.Attribute("attack_speed"), CultureInfo.InvariantCulture);
        this["attack_speed"] = _attack_speed;
        // String columns store the attribute text as returned, without conversion.
        _avatar = element.Attribute("avatar");
        this["avatar"] = _avatar;
        _original_painting = element.Attribute("original_painting");
        this["original_painting"] = _original_painting;
        _skill_0 = Convert.ToInt32(element.Attribute("skill_0"));
        this["skill_0"] = _skill_0;
        _skill_1 = Convert.ToInt32(element.Attribute("skill_1"));
        this["skill_1"] = _skill_1;
        _skill_2 = Convert.ToInt32(element.Attribute("skill_2"));
        this["skill_2"] = _skill_2;
        _skill2_grade = Convert.ToInt32(element.Attribute("skill2_grade"));
        this["skill2_grade"] = _skill2_grade;
        _skill_3 = Convert.ToInt32(element.Attribute("skill_3"));
        this["skill_3"] = _skill_3;
        _skill3_grade = Convert.ToInt32(element.Attribute("skill3_grade"));
        this["skill3_grade"] = _skill3_grade;
        _skill_4 = Convert.ToInt32(element.Attribute("skill_4"));
        this["skill_4"] = _skill_4;
        _skill4_grade = Convert.ToInt32(element.Attribute("skill4_grade"));
        this["skill4_grade"] = _skill4_grade;
        _speak_1 = element.Attribute("speak_1");
        this["speak_1"] = _speak_1;
        _speak_2 = element.Attribute("speak_2");
        this["speak_2"] = _speak_2;
        _speak_3 = element.Attribute("speak_3");
        this["speak_3"] = _speak_3;
        // Attributes this method does not read are ignored.
        _BattleScore_Weight = (float)Convert.ToDouble(element.Attribute("BattleScore_Weight"), CultureInfo.InvariantCulture);
        this["BattleScore_Weight"] = _BattleScore_Weight;
    }
}
