/*
 * Two enums for effect behaviour and scale type, each starting at zero.
 */
namespace effect
{
	/// <summary>
	/// 特效行为
	/// </summary>
	public enum EEffectBehaviour
	{
		eDefault = 0,
		eLineTrack,
		eParabolaTrack
	}

	public enum ScaleType
	{
		Normal,
		Time
	}
}
