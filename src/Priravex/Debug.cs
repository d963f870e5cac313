using System;

namespace Priravex
{
    /// <summary>
    /// Inside namespace Priravex, unqualified Debug binds here; it passes on to the engine's log.
    /// </summary>
    public abstract class Debug
    {
        protected const bool DEBUG_ON = false;

        public static bool isDebugBuild { get { return UnityEngine.Debug.isDebugBuild; } }
        
        public static void Log(string message)
        {
            UnityEngine.Debug.Log(message);
        }
        
        public static void LogWarning(string message)
        {
            UnityEngine.Debug.LogWarning(message);
        }
        
        public static void LogError(string message)
        {
            UnityEngine.Debug.LogError(message);
        }
        
        public static void LogException(Exception e)
        {
            UnityEngine.Debug.LogException(e);
        }
    }
}
