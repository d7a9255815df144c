/*
 * Keeps a list of handlers for each event id: RegisterEvent appends to it, creating the list on
 * first use, and DispatchEvent calls the handlers of an id with the same args.
 */
using System;
using System.Collections.Generic;

namespace EventManager
{
    /// <summary>
    /// 客户端事件分发：模块注册处理函数，网络层等派发事件
    /// </summary>
    public static class EventSystem
    {
        private static readonly Dictionary<EventID, List<Action<EventMultiArgs>>> _handlers = new Dictionary<EventID, List<Action<EventMultiArgs>>>();

        public static void RegisterEvent(EventID id, Action<EventMultiArgs> handler)
        {
            List<Action<EventMultiArgs>> list;
            if (!_handlers.TryGetValue(id, out list))
            {
                list = new List<Action<EventMultiArgs>>();
                _handlers.Add(id, list);
            }
            // There is no duplicate check, so a handler registered twice is called twice.
            list.Add(handler);
        }

        /// <summary>
        /// Calls every handler of the event in the order registered.
        /// </summary>
        public static void DispatchEvent(EventID id, EventMultiArgs args)
        {
            List<Action<EventMultiArgs>> list;
            if (!_handlers.TryGetValue(id, out list))
            {
                return;
            }
            // Iterating a copy lets handlers register others mid-dispatch; those run from the next
            // dispatch. An exception in a handler stops the remaining ones.
            foreach (Action<EventMultiArgs> handler in list.ToArray())
            {
                handler(args);
            }
        }
    }
}
