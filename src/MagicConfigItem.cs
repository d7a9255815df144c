/*
 * Holds one magic row read from a SecurityElement. Parse converts each attribute by its column
 * type and keeps the boxed value in an object field behind a typed getter. It also passes that
 * value to the base indexer under the attribute name.
 */
using System;
using System.Globalization;

public class MagicConfigItem : ConfigDataItemBase
{
	private object _desc;
	/// <summary>
	/// key reads the base _key field, which Parse fills first.
	/// </summary>
	public string key { get{return _key;} }
	public string desc { get { return (string)_desc; } }
	private object _cast_area_type;
	/// <summary>
	/// Numeric getters unbox, so they throw NullReferenceException before Parse runs; string
	/// getters return null.
	/// </summary>
	public int cast_area_type { get { return (int)_cast_area_type; } }
	private object _cast_area_param;
	/// <summary>
	/// cast_area_param and the data_ columns keep their raw text, so any inner format is left to
	/// whatever reads them.
	/// </summary>
	public string cast_area_param { get { return (string)_cast_area_param; } }
	private object _goal;
	public int goal { get { return (int)_goal; } }
	private object _ai_goal;
	public int ai_goal { get { return (int)_ai_goal; } }
	private object _stage;
	public int stage { get { return (int)_stage; } }
	private object _goal_num;
	public int goal_num { get { return (int)_goal_num; } }
	private object _hurt_type;
	public int hurt_type { get { return (int)_hurt_type; } }
	private object _calculate_type;
	public int calculate_type { get { return (int)_calculate_type; } }
	private object _hurt_skill;
	public float hurt_skill { get { return (float)_hurt_skill; } }
	private object _hurt_num;
	public int hurt_num { get { return (int)_hurt_num; } }
	private object _hurt_base;
	public float hurt_base { get { return (float)_hurt_base; } }
	private object _hurt_add;
	public float hurt_add { get { return (float)_hurt_add; } }
	private object _status_id;
	public int status_id { get { return (int)_status_id; } }
	private object _data_1;
	public string data_1 { get { return (string)_data_1; } }
	private object _data_2;
	public string data_2 { get { return (string)_data_2; } }
	private object _data_3;
	public string data_3 { get { return (string)_data_3; } }
	private object _data_4;
	public string data_4 { get { return (string)_data_4; } }
	private object _data_5;
	public string data_5 { get { return (string)_data_5; } }
	private object _data_6;
	public string data_6 { get { return (string)_data_6; } }
	private object _status_pro;
	public int status_pro { get { return (int)_status_pro; } }
	private object _overlaybool;
	public int overlaybool { get { return (int)_overlaybool; } }
	/// <summary>
	/// A missing attribute reads as 0 for number columns and null for text columns; an empty or
	/// malformed number throws FormatException.
	/// </summary>
	public override void Parse(System.Security.SecurityElement element)
    {
        _key = element.Attribute("key");
        // Every column takes the same two steps, field then indexer. A new column needs both steps
        // plus a typed getter.
        this["key"] = _key;
        _desc = element.Attribute("desc");
        this["desc"] = _desc;
        // Integers parse in the current culture, so decimal text such as 1.5 in an int column
        // throws FormatException.
        _cast_area_type = Convert.ToInt32(element.Attribute("cast_area_type"));
        this["cast_area_type"] = _cast_area_type;
        _cast_area_param = element.Attribute("cast_area_param");
        this["cast_area_param"] = _cast_area_param;
        _goal = Convert.ToInt32(element.Attribute("goal"));
        this["goal"] = _goal;
        _ai_goal = Convert.ToInt32(element.Attribute("ai_goal"));
        this["ai_goal"] = _ai_goal;
        _stage = Convert.ToInt32(element.Attribute("stage"));
        this["stage"] = _stage;
        _goal_num = Convert.ToInt32(element.Attribute("goal_num"));
        this["goal_num"] = _goal_num;
        _hurt_type = Convert.ToInt32(element.Attribute("hurt_type"));
        this["hurt_type"] = _hurt_type;
        _calculate_type = Convert.ToInt32(element.Attribute("calculate_type"));
        this["calculate_type"] = _calculate_type;
        // Float columns parse with the invariant culture and are narrowed to float before boxing.
        // The hurt_skill getter unboxes a float and would throw InvalidCastException on a boxed
        // double.
        _hurt_skill = (float)Convert.ToDouble(element.Attribute("hurt_skill"), CultureInfo.InvariantCulture);
        this["hurt_skill"] = _hurt_skill;
        // hurt_num is int while hurt_skill, hurt_base and hurt_add are float; changing a column's
        // parse type means changing its getter cast too.
        _hurt_num = Convert.ToInt32(element.Attribute("hurt_num"));
        this["hurt_num"] = _hurt_num;
        _hurt_base = (float)Convert.ToDouble(element.Attribute("hurt_base"), CultureInfo.InvariantCulture);
        this["hurt_base"] = _hurt_base;
        _hurt_add = (float)Convert.ToDouble(element.Attribute("hurt_add"), CultureInfo.InvariantCulture);
        this["hurt_add"] = _hurt_add;
        _status_id = Convert.ToInt32(element.Attribute("status_id"));
        this["status_id"] = _status_id;
        _data_1 = element.Attribute("data_1");
        this["data_1"] = _data_1;
        _data_2 = element.Attribute("data_2");
        this["data_2"] = _data_2;
        _data_3 = element.Attribute("data_3");
        this["data_3"] = _data_3;
        _data_4 = element.Attribute("data_4");
        this["data_4"] = _data_4;
        _data_5 = element.Attribute("data_5");
        this["data_5"] = _data_5;
        _data_6 = element.Attribute("data_6");
        this["data_6"] = _data_6;
        _status_pro = Convert.ToInt32(element.Attribute("status_pro"));
        this["status_pro"] = _status_pro;
        _overlaybool = Convert.ToInt32(element.Attribute("overlaybool"));
        this["overlaybool"] = _overlaybool;
    }
}
