/*
 * Asset that stores a title and an array of strings as serialized data.
 */
using UnityEngine;

public class StringHolder : ScriptableObject
{
	public string strTitle;
	public string[] content;
}
