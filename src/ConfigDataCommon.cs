/*
 * Base for config tables whose virtual hooks all do nothing; IsLoadedXML reports false unless
 * overridden.
 */
using System.Security;

public class ConfigDataCommon
{
	public virtual void LoadXML()
	{
	}

	public virtual void ClearData()
	{

	}

	public virtual void ReloadData()
	{

	}

	public virtual bool IsLoadedXML()
	{
		return false;
	}
}
