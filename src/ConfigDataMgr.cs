using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 配置表管理：启动时逐帧加载各张表，GetConfigLoadProcess 给出进度 0..1
/// </summary>
public class ConfigDataMgr
{
	/// <summary>
	/// Folder that holds export_xml/; null means Application.dataPath.
	/// </summary>
	public static string dataFolder;
	public static string DataFolder { get { return dataFolder ?? Application.dataPath; } }

	private static ConfigDataMgr _instance;
	public static ConfigDataMgr getInstance()
	{
		if (_instance == null)
		{
			_instance = new ConfigDataMgr();
		}
		return _instance;
	}

	public readonly ElementConfig elementConfig = new ElementConfig();
	public readonly HeroBaseConfig heroBaseConfig = new HeroBaseConfig();
	public readonly MagicConfig magicConfig = new MagicConfig();
	public readonly SkillBaseConfig skillBaseConfig = new SkillBaseConfig();

	private readonly List<ConfigDataCommon> _configs;
	private int _loadedCount = 0;

	private ConfigDataMgr()
	{
		_configs = new List<ConfigDataCommon> { elementConfig, heroBaseConfig, magicConfig, skillBaseConfig };
	}

	/// <summary>
	/// Loads (again) every table, one a frame: run it as a coroutine.
	/// </summary>
	public IEnumerator LoadAllConfig()
	{
		_loadedCount = 0;
		foreach (ConfigDataCommon config in _configs)
		{
			config.ReloadData();
			_loadedCount++;
			yield return null;
		}
	}

	public float GetConfigLoadProcess()
	{
		return (float)_loadedCount / _configs.Count;
	}
}
