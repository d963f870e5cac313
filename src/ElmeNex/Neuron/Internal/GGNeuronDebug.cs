/*
 * Logging used by the GGNeuron classes. A message reaches the Unity console directly only when
 * GGNeuron.IsDebugEnable is true, which also needs the service available. While the service is
 * unavailable, messages go into a 10-slot ring buffer instead. Each later log call flushes that
 * buffer once the service is available with debug on. When the service is available but debug is
 * off, messages are neither printed nor kept.
 */
using ElmeNex.Utils;
using UnityEngine;

namespace ElmeNex.Neuron.Internal
{
    public static class GGNeuronDebug
    {
        /// <summary>
        /// Ring of 10 slots: the 11th buffered message overwrites slot 0 and the 12th overwrites
        /// slot 1, so at most the last 10 survive.
        /// </summary>
        static string[] logsBuffer = new string[10];
        static int bufferIdx = 0;
        static bool bufferContainsSomething = false;
        /// <summary>
        /// Tries to flush first, so earlier buffered lines print before the current one.
        /// </summary>
        public static void Log(string s)
        {
            checkIfMustPrintLogsBuffer();

            if (GGNeuron.Instance.IsDebugEnable())
            {
                Debug.Log(s);
            }
            else
            {
                checkIfMustAddToBuffer(s);
            }
        }

        public static void LogWarning(string s)
        {
            checkIfMustPrintLogsBuffer();
            if (GGNeuron.Instance.IsDebugEnable())
            {
                Debug.LogWarning(s);
            }
            else
            {
                checkIfMustAddToBuffer(s);
            }
        }
        public static void LogError(string s)
        {
            checkIfMustPrintLogsBuffer();
            if (GGNeuron.Instance.IsDebugEnable())
            {
                Debug.LogError(s);
            }
            else
            {
                checkIfMustAddToBuffer(s);
            }
        }

        /// <summary>
        /// Buffers only while the service is unavailable; bufferIdx wraps from 9 back to 0.
        /// </summary>
        private static void checkIfMustAddToBuffer(string s)
        {
            if (!GGNeuron.Instance.IsNeuronAvailable())
            {
                logsBuffer[bufferIdx] = s;
                bufferIdx++;
                if (bufferIdx > logsBuffer.Length - 1)
                {
                    bufferIdx = 0;
                }
                bufferContainsSomething = true;
            }
        }

        private static void checkIfMustPrintLogsBuffer()
        {
            // Both checks are needed to flush; the flag is cleared just before printing, so one
            // flush empties everything written so far.
            if (bufferContainsSomething && GGNeuron.Instance.IsNeuronAvailable())
            {
                if (GGNeuron.Instance.IsDebugEnable())
                {
                    bufferContainsSomething = false;
                    printLogsBuffer();
                }
            }
        }

        /// <summary>
        /// Prints in slot order, which after a wrap is not arrival order, and empties each printed
        /// slot.
        /// </summary>
        private static void printLogsBuffer()
        {
            for (int i = 0; i < logsBuffer.Length; i++)
            {
                if (!string.IsNullOrEmpty(logsBuffer[i]))
                {
                    Debug.Log(logsBuffer[i]);
                    logsBuffer[i] = string.Empty;
                }
            }
        }
    }
}
