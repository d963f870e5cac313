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

    /// <summary>Runs callbacks posted from any thread in the next Update of an attached dispatcher. An answer to a call
    /// made before the engine's last reset reaches no one, as a closed player's answers don't.</summary>
    public class UnityMainThreadDispatcher : MonoBehaviour
    {
        static readonly ConcurrentQueue<(int run, Action action)> queue = new ConcurrentQueue<(int, Action)>();
        static int run;

        /// <summary>Taken when a call is made: it posts the call's answer for the run it was made in.</summary>
        public static Action<Action> Poster()
        {
            int from = run;
            return action => queue.Enqueue((from, action));
        }

        internal static void Reset() => run++;

        void Update()
        {
            while (queue.TryDequeue(out var posted)) if (posted.run == run) posted.action();
        }
    }
}
