using UnityEngine;

namespace ElmeNex.Utils
{
    /// <summary>
    /// The same object as the global Singleton of T, under the name Instance.
    /// </summary>
    public class Singleton<T> : global::Singleton<T> where T : MonoBehaviour
    {
        public static T Instance { get { return instance; } }
    }

    /// <summary>
    /// A Singleton whose object survives scene loads, also when it was placed in a scene.
    /// </summary>
    public class PersistentSingleton<T> : Singleton<T> where T : MonoBehaviour
    {
        protected override void Awake()
        {
            base.Awake();
            DontDestroyOnLoad(gameObject);
        }
    }
}
