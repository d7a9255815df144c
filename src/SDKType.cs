/// <summary>
/// Picks an SDK mode: No, Seed or Custom, numbered 0 to 2.
/// </summary>
public enum SDKType
{
    No = 0,
    Seed = 1,
    Custom = 2,
}
