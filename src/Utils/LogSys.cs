/*
 * Thin forwarders to Unity's Debug log at three levels, so all game logging passes through one
 * place.
 */
using UnityEngine;

namespace Utils
{
    /// <summary>
    /// 日志
    /// </summary>
    public static class LogSys
    {
        public static void Log(object message)
        {
            Debug.Log(message);
        }

        public static void LogWarning(object message)
        {
            Debug.LogWarning(message);
        }

        public static void LogError(object message)
        {
            Debug.LogError(message);
        }
    }
}
