/*
 * Picks a plist format: Auto, Binary or Xml, numbered 0 to 2.
 */
namespace PlistCS
{
    public enum plistType
    {
        Auto = 0,
        Binary = 1,
        Xml = 2,
    }
}
