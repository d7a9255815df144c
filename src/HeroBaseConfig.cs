/// <summary>
/// Names export_xml/hero_base_config.bytes as the data file for a HeroBaseConfigItem table.
/// </summary>
public class HeroBaseConfig : ConfigDataBase<HeroBaseConfigItem>
{
	public HeroBaseConfig()
	{
		_fileName = "export_xml/hero_base_config.bytes";
	}
}
