/*
 * Loads one config table: LoadXML parses the XML file at DataFolder plus _fileName, turns each
 * child of the root into a T through Parse and stores it under its GetKey, ReloadData clears and
 * then loads, and GetItem looks rows up.
 */
using System.Collections.Generic;
using System.IO;
using System.Security;
using Mono.Xml;

/// <summary>
/// 配置表：读取 _fileName 的 XML，根节点的每个子节点是一行，按 key 保存
/// </summary>
public class ConfigDataBase<T> : ConfigDataCommon where T : ConfigDataItemBase, new()
{
	protected string _fileName;
	protected Dictionary<string, T> _dictItems = new Dictionary<string, T>();
	private bool _bLoaded = false;

	public override void LoadXML()
	{
		string path = Path.Combine(ConfigDataMgr.DataFolder, _fileName);
		SecurityParser parser = new SecurityParser();
		parser.LoadXml(File.ReadAllText(path));
		if (parser.ToXml().Children != null)
		{
			foreach (SecurityElement element in parser.ToXml().Children)
			{
				T item = new T();
				item.Parse(element);
				// A later row with the same key replaces the earlier one.
				_dictItems[item.GetKey()] = item;
			}
		}
		_bLoaded = true;
	}

	public override void ClearData()
	{
		_dictItems.Clear();
		_bLoaded = false;
	}

	public override void ReloadData()
	{
		// Clearing first means rows removed from the file do not survive a reload.
		ClearData();
		LoadXML();
	}

	public override bool IsLoadedXML()
	{
		return _bLoaded;
	}

	/// <summary>
	/// 按 key 取一行，没有时返回 null
	/// </summary>
	public T GetItem(string key)
	{
		T item;
		_dictItems.TryGetValue(key, out item);
		return item;
	}
}
