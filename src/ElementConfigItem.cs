using System.Security;

/// <summary>
/// One row of the element table: every attribute is kept as a string under its own name.
/// </summary>
public class ElementConfigItem : ConfigDataItemBase
{
	public string key { get { return _key; } }

	public override void Parse(SecurityElement element)
	{
		// "key" first, so that it heads getKeys(); the other columns follow.
		_key = element.Attribute("key");
		this["key"] = _key;
		foreach (string name in element.Attributes.Keys)
		{
			this[name] = element.Attribute(name);
		}
	}
}
