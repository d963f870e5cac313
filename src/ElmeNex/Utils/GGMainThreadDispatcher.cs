using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ElmeNex.Utils
{
    /// <summary>
    /// Runs coroutines queued from any thread on the main thread, on the next Update of a live
    /// dispatcher.
    /// </summary>
    public class GGMainThreadDispatcher : MonoBehaviour
    {
        private static readonly Queue<IEnumerator> _queue = new Queue<IEnumerator>();

        public static void ExecuteCoroutineOnMainThread(IEnumerator coroutine)
        {
            lock (_queue)
            {
                _queue.Enqueue(coroutine);
            }
        }

        private void Update()
        {
            lock (_queue)
            {
                while (_queue.Count > 0)
                {
                    StartCoroutine(_queue.Dequeue());
                }
            }
        }
    }
}
