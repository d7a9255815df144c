/*
 * A value struct pairing an animation id, a time and an event name.
 */
namespace player
{
	public struct ModelAnimationEventData
	{
		public int idAnimation;

		public float fTime;

		public string strEventName;
	}
}
