/*
 * Stores a config row's values by name and remembers the order keys were first added; subclasses
 * fill it through the protected indexer inside Parse.
 */
using System.Security;
using System.Collections.Generic;

public class ConfigDataItemBase
{
	protected string _key;
	public string GetKey()
	{
		return _key;
	}


	public List<string> getKeys()
	{
		return _listKeys;
	}

	protected Dictionary<string, object> _dictKVP = new Dictionary<string, object>();
	protected List<string> _listKeys = new List<string>();
	/// <summary>
	/// Reads return null for a missing key; writes skip null or empty keys, and rewriting a key
	/// keeps its first position, so setting a, b, a leaves keys [a, b].
	/// </summary>
	public object this[string strIdx] {
		get {
			object value;
			if (!_dictKVP.TryGetValue(strIdx, out value))
            {
				return null;
			}
			return value;
		}
		protected set {
			if (!string.IsNullOrEmpty(strIdx))
			{
				if(!_dictKVP.ContainsKey(strIdx))
				{
					_listKeys.Add(strIdx);
				}
				_dictKVP[strIdx] = value;
			}
		}
	}

	public virtual void Parse( SecurityElement element )
	{
	}
}
