/*
 * Holds one row of the skill table: SkillBaseConfigItem.Parse reads each named attribute from an
 * XML element, converts numeric ones to int or float, and stores every value twice, in a private
 * object field and in the inherited name-keyed dictionary. The typed properties unbox those
 * fields, while the base indexer and getKeys serve the same values by name. SkillBaseConfig binds
 * this item type to the generic config base and sets its data path.
 */
using System.Security;

/// <summary>
/// Values are only meaningful after Parse; before it, string properties return null and numeric
/// ones throw on unboxing null.
/// </summary>
public class SkillBaseConfigItem : ConfigDataItemBase
{
/// <summary>
/// Each field holds a boxed value whose runtime type is exactly what its property casts to (string,
/// int or float), so unboxing succeeds.
/// </summary>
private object
	_name,
	_desc,
	_view,
	_goal,
	_ai_goal,
	_goal_need,
	_scope,
	_cast_area_type,
	_cast_area_param,
	_area_action_type,
	_area_action_time,
	_cooling,
	_trigger_type,
	_stop,
	_hp_need,
	_delay,
	_action,
	_effect_1,
	_effect_2,
	_effect_3,
	_effect_4,
	_effect_5,
	_effect_6,
	_move,
	_add_skill,
	_skill_pro,
	_moment,
	_conjure_time;
/// <summary>
/// Reads the inherited _key, which Parse also copies into the dictionary under "key".
/// </summary>
public string key { get { return _key;}}
public string name { get { return (string)_name;}}
public string desc { get { return (string)_desc;}}
/// <summary>
/// Parse boxes a float here, so the float unbox matches; the dictionary holds the same float.
/// </summary>
public float view { get { return (float)_view;}}
/// <summary>
/// Integer columns share one rule: an absent attribute becomes 0, while a non-numeric one throws
/// FormatException during Parse.
/// </summary>
public int goal { get { return (int)_goal;}}
public int ai_goal { get { return (int)_ai_goal;}}
public int goal_need { get { return (int)_goal_need;}}
public string scope { get { return (string)_scope;}}
public int cast_area_type { get { return (int)_cast_area_type;}}
public string cast_area_param { get { return (string)_cast_area_param;}}
public int area_action_type { get { return (int)_area_action_type;}}
public int area_action_time { get { return (int)_area_action_time;}}
public int cooling { get { return (int)_cooling;}}
public int trigger_type { get { return (int)_trigger_type;}}
public int stop { get { return (int)_stop;}}
public int hp_need { get { return (int)_hp_need;}}
public int delay { get { return (int)_delay;}}
public float action { get { return (float)_action;}}
public int effect_1 { get { return (int)_effect_1;}}
public int effect_2 { get { return (int)_effect_2;}}
public int effect_3 { get { return (int)_effect_3;}}
public int effect_4 { get { return (int)_effect_4;}}
public int effect_5 { get { return (int)_effect_5;}}
public int effect_6 { get { return (int)_effect_6;}}
public int move { get { return (int)_move;}}
public int add_skill { get { return (int)_add_skill;}}
public int skill_pro { get { return (int)_skill_pro;}}
public string moment { get { return (string)_moment;}}
public string conjure_time { get { return (string)_conjure_time;}}
	/// <summary>
	/// Attributes are read in a fixed order, which becomes the order getKeys reports; parsing the
	/// same item again overwrites values without adding keys.
	/// </summary>
	public override void Parse(SecurityElement element)
	{
		// If the key attribute is absent, _key is null and the indexer skips storing it.
		_key = element.Attribute("key");
		this["key"] = _key;
			_name = element.Attribute("name");
			this["name"] = _name;
			_desc = element.Attribute("desc");
			this["desc"] = _desc;
			// InvariantCulture makes "1.5" read as 1.5 even on systems whose decimal separator is
			// a comma; the double is then narrowed to float.
			_view = (float)System.Convert.ToDouble(element.Attribute("view"), System.Globalization.CultureInfo.InvariantCulture);
			this["view"] = _view;
			_goal = System.Convert.ToInt32(element.Attribute("goal"));
			this["goal"] = _goal;
			_ai_goal = System.Convert.ToInt32(element.Attribute("ai_goal"));
			this["ai_goal"] = _ai_goal;
			_goal_need = System.Convert.ToInt32(element.Attribute("goal_need"));
			this["goal_need"] = _goal_need;
			_scope = element.Attribute("scope");
			this["scope"] = _scope;
			_cast_area_type = System.Convert.ToInt32(element.Attribute("cast_area_type"));
			this["cast_area_type"] = _cast_area_type;
			_cast_area_param = element.Attribute("cast_area_param");
			this["cast_area_param"] = _cast_area_param;
			_area_action_type = System.Convert.ToInt32(element.Attribute("area_action_type"));
			this["area_action_type"] = _area_action_type;
			_area_action_time = System.Convert.ToInt32(element.Attribute("area_action_time"));
			this["area_action_time"] = _area_action_time;
			_cooling = System.Convert.ToInt32(element.Attribute("cooling"));
			this["cooling"] = _cooling;
			_trigger_type = System.Convert.ToInt32(element.Attribute("trigger_type"));
			this["trigger_type"] = _trigger_type;
			_stop = System.Convert.ToInt32(element.Attribute("stop"));
			this["stop"] = _stop;
			_hp_need = System.Convert.ToInt32(element.Attribute("hp_need"));
			this["hp_need"] = _hp_need;
			_delay = System.Convert.ToInt32(element.Attribute("delay"));
			this["delay"] = _delay;
			_action = (float)System.Convert.ToDouble(element.Attribute("action"), System.Globalization.CultureInfo.InvariantCulture);
			this["action"] = _action;
			_effect_1 = System.Convert.ToInt32(element.Attribute("effect_1"));
			this["effect_1"] = _effect_1;
			_effect_2 = System.Convert.ToInt32(element.Attribute("effect_2"));
			this["effect_2"] = _effect_2;
			_effect_3 = System.Convert.ToInt32(element.Attribute("effect_3"));
			this["effect_3"] = _effect_3;
			_effect_4 = System.Convert.ToInt32(element.Attribute("effect_4"));
			this["effect_4"] = _effect_4;
			_effect_5 = System.Convert.ToInt32(element.Attribute("effect_5"));
			this["effect_5"] = _effect_5;
			_effect_6 = System.Convert.ToInt32(element.Attribute("effect_6"));
			this["effect_6"] = _effect_6;
			_move = System.Convert.ToInt32(element.Attribute("move"));
			this["move"] = _move;
			_add_skill = System.Convert.ToInt32(element.Attribute("add_skill"));
			this["add_skill"] = _add_skill;
			_skill_pro = System.Convert.ToInt32(element.Attribute("skill_pro"));
			this["skill_pro"] = _skill_pro;
			_moment = element.Attribute("moment");
			this["moment"] = _moment;
			_conjure_time = element.Attribute("conjure_time");
			this["conjure_time"] = _conjure_time;
	}
}

public class SkillBaseConfig : ConfigDataBase<SkillBaseConfigItem>
{
	/// <summary>
	/// Sets the inherited _fileName to the exported skill table path.
	/// </summary>
	public SkillBaseConfig()
	{
		_fileName = "export_xml/skill_base.bytes";
	}
}
