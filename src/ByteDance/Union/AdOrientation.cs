/*
 * Lists the two layout orientations an ad can use: vertical or horizontal.
 */
namespace ByteDance.Union
{
    public enum AdOrientation
    {
        Vertical,
        Horizontal
    }
}
