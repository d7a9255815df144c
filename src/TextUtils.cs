/*
 * Provides UTF-8 conversion helpers and MD5 hashing that renders each digest as lowercase
 * two-digit hex per byte.
 */
using System.Security.Cryptography;
using System.Text;
using UnityEngine;


public class TextUtils
{
	//byte到string
	public static string GetString(byte[] bytes)
	{
		return Encoding.UTF8.GetString(bytes);
	}

	//string到byte[]
	public static byte[] GetBytes(string str)
	{
		return Encoding.UTF8.GetBytes(str);
	}

	public static string MD5(byte[] bytes)
	{
		// Null or empty input returns an empty string instead of a hash.
		if(null == bytes || bytes.Length == 0)
			return "";

		//将字节数组使用md5的Hashalgorithm进行计算，返回一个紧凑格式的byte类型的数组
		byte[] hashBytes = new System.Security.Cryptography.MD5CryptoServiceProvider().ComputeHash(bytes);
		//遍历这个byte[],使用x2，组合成一个string
		StringBuilder sb = new StringBuilder();
		foreach (byte t in hashBytes)
		{
			sb.Append(t.ToString("x2").ToLower());
		}
		return sb.ToString();
	}

	public static string MD5(string stringToHash)
	{
		// The text is lowercased before hashing, so inputs differing only in case give the same
		// digest.
		return MD5(System.Text.Encoding.UTF8.GetBytes(stringToHash.ToLower()));
	}
}
