/// <summary>
/// Names export_xml/magic.bytes as the data file for a MagicConfigItem table.
/// </summary>
public class MagicConfig : ConfigDataBase<MagicConfigItem>
{
	public MagicConfig()
	{
		_fileName = "export_xml/magic.bytes";
	}
}
