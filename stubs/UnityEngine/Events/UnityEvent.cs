// Stand-in for the Unity engine: UnityEngine.Events, the UnityAction delegates and the UnityEvents
// that call their listeners in the order they were added.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    /// <summary>
    /// Holds only runtime listeners added in code; unlike Unity's UnityEvent, there is no
    /// RemoveListener and no persistent listener set up in the inspector.
    /// </summary>
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);
    public delegate void UnityAction<T0, T1, T2, T3>(T0 arg0, T1 arg1, T2 arg2, T3 arg3);

    public abstract class UnityEventBase<TAction> where TAction : System.Delegate
    {
        protected readonly List<TAction> listeners = new List<TAction>();
        public void AddListener(TAction call) { listeners.Add(call); }
        public void RemoveAllListeners() { listeners.Clear(); }
    }

    public class UnityEvent : UnityEventBase<UnityAction>
    {
        public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
    }

    public class UnityEvent<T0> : UnityEventBase<UnityAction<T0>>
    {
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in listeners.ToArray()) a(arg0); }
    }

    public class UnityEvent<T0, T1> : UnityEventBase<UnityAction<T0, T1>>
    {
        public void Invoke(T0 arg0, T1 arg1) { foreach (UnityAction<T0, T1> a in listeners.ToArray()) a(arg0, arg1); }
    }
}
