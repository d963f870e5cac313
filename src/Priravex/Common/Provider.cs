/*
 * Loads prefabs from a Resources path held in a data record and clones them, tagging each clone
 * with the record's id and the record itself. GetInstance builds on GetPrefab. Init runs the
 * InitActions hook once unless forced, and OnEnable and OnDisable call the BindEvents and
 * UnBindEvents hooks.
 */
using Priravex.Common.Data;
using UnityEngine;

namespace Priravex.Common
{
    /// <summary>
    /// データのリソースパスからプレハブを読み込み、インスタンスを生成する。
    /// </summary>
    public abstract class Provider : MonoBehaviour
    {
        #region Properties

        public bool IsInitialized { get; protected set; }

        #endregion

        public virtual void Init(bool forceInit = false)
        {
            if (!IsInitialized || forceInit)
            {
                IsInitialized = true;
                Debug.Log("[" + GetType().Name + "] Initialized.");
                InitActions(forceInit);
            }
        }

        protected virtual void OnEnable()
        {
            BindEvents();
        }

        protected virtual void OnDisable()
        {
            UnBindEvents();
        }

        protected virtual void InitActions(bool forceInit) {}


        protected virtual void BindEvents()
        {
        }

        protected virtual void UnBindEvents()
        {
        }

        /// <summary>
        /// 指定されたデータに合致する ゲームオブジェクトのプレハブを取得する。
        /// </summary>
        /// <param name="data">prefab のデータ。resourcePath からプレハブを読み込む。</param>
        public virtual T GetPrefab<T, K>(K data) where T : DBGameObject<K> where K : DBDataResource
        {
            T prefab = null;

            // A null record or an empty resourcePath skips loading and returns null.
            // Resources.Load<T> also returns null when nothing of type T is found at that path,
            // and the warnings go to Priravex.Debug, which outputs nothing.
            if (data != null && !string.IsNullOrEmpty(data.resourcePath))
            {
                prefab = Resources.Load<T>(data.resourcePath);
                if (prefab == null)
                {
                    Debug.LogWarning("[" + GetType().Name + "] Unable to get prefab: " + data.id);
                }
            }
            else
            {
                Debug.LogWarning("[" + GetType().Name + "] Unable to get data. " + data);
            }

            return prefab;
        }

        public virtual T GetInstance<T, K>(K data) where T : DBGameObject<K> where K : DBDataResource
        {
            T instance = null;
            T prefab = GetPrefab<T, K>(data);
            if (prefab != null)
            {
                // Instantiate puts the clone at the scene root; no parent is set.
                instance = Instantiate(prefab);
                if (instance == null)
                {
                    Debug.LogWarning("[" + GetType().Name + "] Unable to get instance: " + data.id);
                }
                else
                {
                    // The clone is named after the record id and given both the id and the record,
                    // so callers can find it by name or read its data.
                    instance.name = data.id;
                    instance.Id = data.id;
                    instance.Data = data;
                }
            }
            else
            {
                Debug.LogWarning("[" + GetType().Name + "] Unable to get prefab: " + data.id);
            }

            return instance;
        }
    }
}
