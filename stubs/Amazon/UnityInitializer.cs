// Stand-in for the Unity form of the AWS SDK (AWSSDK.Core): UnityInitializer and the dispatcher that hands the SDK's answers to the main thread.
using System;
using System.Collections.Concurrent;
using UnityEngine;

namespace Amazon
{
    public static class UnityInitializer
    {
        public static void AttachToGameObject(GameObject gameObject)
        {
            if (gameObject.GetComponent<UnityMainThreadDispatcher>() == null) gameObject.AddComponent<UnityMainThreadDispatcher>();
        }
    }

    /// <summary>Runs callbacks posted from any thread in the next Update of an attached dispatcher.</summary>
    public class UnityMainThreadDispatcher : MonoBehaviour
    {
        static readonly ConcurrentQueue<Action> queue = new ConcurrentQueue<Action>();

        public static void Post(Action action) => queue.Enqueue(action);

        void Update()
        {
            while (queue.TryDequeue(out var action)) action();
        }
    }
}
