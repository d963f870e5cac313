using System;

namespace Priravex
{
    /// <summary>
    /// Inside namespace Priravex, unqualified Debug binds here, and the empty bodies output
    /// nothing.
    /// </summary>
    public abstract class Debug
    {
        protected const bool DEBUG_ON = false;

        public static bool isDebugBuild { get { return UnityEngine.Debug.isDebugBuild; } }
        
        public static void Log(string message)
        {
        }
        
        public static void LogWarning(string message)
        {
        }
        
        public static void LogError(string message)
        {
        }
        
        public static void LogException(Exception e)
        {
        }
    }
}
