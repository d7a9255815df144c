/*
 * Declares a delegate type and a static event that passes an effect.EffectObject.
 */
using effect;
public class EffectDelegate
{
	public delegate void OnEffectEvent(effect.EffectObject pEffectObject);
	public static event OnEffectEvent OnModelCreateEvent;

}
