using System.Security;

/// <summary>
/// One row of the element table: every attribute is kept as a string under its own name.
/// </summary>
public class ElementConfigItem : ConfigDataItemBase
{
	public string key { get { return _key; } }

	public override void Parse(SecurityElement element)
	{
		_key = element.Attribute("key");
		foreach (string name in element.Attributes.Keys)
		{
			this[name] = element.Attribute(name);
		}
	}
}
