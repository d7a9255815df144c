/// <summary>
/// Names export_xml/element_config.bytes as the data file for an ElementConfigItem table.
/// </summary>
public class ElementConfig : ConfigDataBase<ElementConfigItem>
{
	public ElementConfig()
	{
		_fileName = "export_xml/element_config.bytes";
	}
}
