/*
 * Abstract base for MonoBehaviour factories that turn a string id into a clone of a prefab that a
 * subclass supplies through GetPrefab. Init guards one-time setup and calls the InitActions hook,
 * and InstantiateGameObject pairs GetPrefab with Instantiate.
 */
using UnityEngine;

namespace Priravex.Common
{
    /// <summary>
    /// ConcreteFactory で Instantiate して生成する MonoBehadiour 型の生成クラスです。
    /// Instantiate して生成するので、プレハブが必要になります。
    /// </summary>
    public abstract class BasicFactory<T> : MonoBehaviour where T : MonoBehaviour
    {
        /// <summary>
        /// 初期化済みか
        /// </summary>
        public bool IsInitialized { get; protected set; }
        
        /// <summary>
        /// 生成したゲームオブジェクトを入れる親オブジェクト
        /// </summary>
        public Transform Container;
        
        public virtual void Init(bool forceInit = false)
        {
            // The flag is set before InitActions runs, so an Init call made from inside
            // InitActions does nothing unless forced. Debug here resolves to Priravex.Debug, whose
            // Log is empty.
            if (!IsInitialized || forceInit)
            {
                IsInitialized = true;
                Debug.Log("[" + GetType().Name + "] Initialized.");
                InitActions(forceInit);
            }
        }

        protected virtual void InitActions(bool forceInit) { }

        /// <summary>
        /// プレハブを取得
        /// </summary>
        /// <param name="id">プレハブのid</param>
        /// <returns>プレハブ</returns>
        protected abstract T GetPrefab(string id);
        
        protected virtual Transform GetContainerTransform()
        {
            // Falls back to the factory's own transform when no Container is assigned.
            return Container != null ? Container : transform;
        }
        
        /// <summary>
        /// ゲームオブジェクトのインスタンスを生成
        /// </summary>
        /// <param name="id">プレハブのid</param>
        /// <returns>生成したインスタンス</returns>
        protected virtual T InstantiateGameObject(string id)
        {
            T go = null;
            T prefab = GetPrefab(id);
            if (prefab != null)
            {
                // The clone is not parented here, so it lands at the scene root. A null prefab
                // gives a null result.
                go = Instantiate(prefab);
            }

            return go;
        }
    }
}
