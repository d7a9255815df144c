using System.Collections.Generic;

namespace EventManager
{
    /// <summary>
    /// Named arguments that travel with an event.
    /// </summary>
    public class EventMultiArgs
    {
        private readonly Dictionary<string, object> _args = new Dictionary<string, object>();

        public EventMultiArgs AddArg(string key, object value)
        {
            _args[key] = value;
            return this;
        }

        /// <summary>
        /// The argument, or defaultValue when it is absent or of another type.
        /// </summary>
        public T GetArg<T>(string key, T defaultValue)
        {
            object value;
            if (_args.TryGetValue(key, out value) && value is T)
            {
                return (T)value;
            }
            return defaultValue;
        }
    }
}
