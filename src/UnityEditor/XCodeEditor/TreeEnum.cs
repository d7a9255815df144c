/*
 * Declares six named tree kinds, numbered implicitly from zero in declaration order.
 */
namespace UnityEditor.XCodeEditor
{
	public enum TreeEnum
	{
		ABSOLUTE,
		GROUP,
		BUILT_PRODUCTS_DIR,
		DEVELOPER_DIR,
		SDKROOT,
		SOURCE_ROOT
	}
}
