/*
 * Abstract base for factories that build MonoBehaviour objects of type T from data records of type
 * K. CreateGameObject resolves an id to data through GetGameObjectData and fetches or builds an
 * inactive template for that id in preLoadCache, under a cache container. It then clones the
 * template through InstantiateGameObject, names and parents the clone, lets SetupGameObject
 * configure it and activates it. Init must run first, because it creates the cache dictionary and
 * the container; subclasses supply the data lookup, prefab loading, instantiation and setup.
 */
using System;
using System.Collections.Generic;
using Priravex.Common.Data;
using UnityEngine;

namespace Priravex.Common
{
    /// <summary>
    /// ConcreteFactory で Instantiate して生成する MonoBehadiour 型の生成クラスです。
    /// Instantiate して生成するので、プレハブが必要になります。
    /// </summary>
    public abstract class Factory<T, K> : MonoBehaviour where T : MonoBehaviour where K : DBData
    {
        /// <summary>
        /// 所有元になるルートゲームオブジェクト
        /// </summary>
        public const string CACHE_PARENT_NAME = "_cache";

        /// <summary>
        /// ゲームオブジェクト読み込み完了時コールバック
        /// </summary>
        public static Action<T, K> OnPrefabLoadedAsync;

        /// <summary>
        /// 生成したゲームオブジェクトを入れる親オブジェクト
        /// </summary>
        public Transform Container;

        /// <summary>
        /// 共有のCacheParentを使用
        /// </summary>
        public bool useSharedCacheParent = true;

        /// <summary>
        /// 事前にロードしておくゲームオブジェクト
        /// </summary>
        protected Dictionary<string, T> preLoadCache;

        /// <summary>
        /// エディットモード
        /// </summary>
        protected bool editorMode;

        /// <summary>
        /// デバッグモード
        /// </summary>
        protected bool debugEnabled;

        /// <summary>
        /// ゲームオブジェクトを格納するゲームオブジェクト
        /// </summary>
        protected GameObject _cacheContainer;

        /// <summary>
        /// 所有元
        /// </summary>
        protected GameObject _cacheParent;
        
        /// <summary>
        /// 初期化済みか
        /// </summary>
        public bool IsInitialized { get; protected set; }

        public virtual void Init(bool forceInit = false)
        {
            if (!IsInitialized || forceInit)
            {
                // The dictionary and the container exist before InitActions runs, so an override
                // can already build templates. A forced Init starts with a fresh, empty dictionary
                // and calls SetCacheParent again, which creates another container.
                preLoadCache = new Dictionary<string, T>();
                SetCacheParent();

                IsInitialized = true;
                Debug.Log("[" + GetType().Name + "] Initialized.");
                InitActions(forceInit);
            }
        }

        protected virtual void InitActions(bool forceInit)
        {
            // Overrides should call this base so that editorMode, which is true when not in play
            // mode, and debugEnabled are set.
            editorMode = !Application.isPlaying;
            // Qualified because unqualified Debug in this namespace binds to Priravex.Debug.
            debugEnabled = UnityEngine.Debug.isDebugBuild;
        }

        /// <summary>
        /// 指定した id に合致する ゲームオブジェクトを asset リソースまたは、__preLoadCache にプリロードしているゲームオブジェクトから取得し生成する。
        /// </summary>
        /// <param name="objectDataId">ゲームオブジェクトの Id。</param>
        public virtual T CreateGameObject(string objectDataId)
        {
            return CreateGameObject(GetGameObjectData(objectDataId));
        }
        
        public virtual T CreateGameObject(K objectData)
        {
            T go = null;

            // Prefab を取得する
            T asset = getGameobjectFromCache(objectData);
            // asset is the cached, deactivated template, not the prefab itself. It is null when
            // the data is null, the id is empty, or Init has not run.
            if (asset == null)
            {
                Debug.LogWarning("[" + GetType().Name + "] Unable to get prefab: " + (objectData != null ? objectData.id : "null"));
            }
            else
            {
                // ゲームオブジェクトを生成する
                go = InstantiateGameObject(asset, objectData);
                if (go != null)
                {
                    // objectData cannot be null here, because a non-null template only comes from
                    // data with an id.
                    go.name = objectData.id;
                    go.transform.SetParent(GetContainerTransform());

                    // Setup runs before SetActive(true), so the object is configured before it
                    // becomes active.
                    SetupGameObject(go, objectData);

                    go.gameObject.SetActive(true);
                }
            }

            return go;
        }

        /// <summary>
        /// コンテナのトランスフォームを取得。
        /// </summary>
        protected virtual Transform GetContainerTransform()
        {
            return Container != null ? Container : transform;
        }

        /// <summary>
        /// ゲームオブジェクトデータ取得。
        /// </summary>
        /// <returns>ゲームオブジェクトデータ。</returns>
        /// <param name="objectDataId">ゲームオブジェクトデータのID。</param>
        protected abstract K GetGameObjectData(string objectDataId);

        /// <summary>
        /// ゲームオブジェクトデータを元に生成した PreLoadCache からプレハブを取得。
        /// GameObjectCacheにまだ存在していない場合は、resource フォルダから prefab を取得し、__preLoadCache にプリロードしてから取得。
        /// </summary>
        /// <param name="objectData">ゲームオブジェクトのデータ。</param>
        public virtual T getGameobjectFromCache(K objectData)
        {
            T b = null;

            // Each id is loaded once. The first request builds a template from GetPrefab and
            // stores it, and later requests return the stored object; two calls with id "A" call
            // GetPrefab once and return the same instance.
            if (objectData != null && !string.IsNullOrEmpty(objectData.id))
            {
                if (preLoadCache != null)
                {
                    if (!preLoadCache.ContainsKey(objectData.id))
                    {
                        T prefab = GetPrefab(objectData);
                        if (prefab != null)
                        {
                            // The template is an instance, not the prefab, so it is parented under
                            // this factory's cache container and deactivated to keep it out of
                            // play.
                            b = InstantiateGameObject(prefab, objectData);
                            preLoadCache.Add(objectData.id, b);
                            b.gameObject.transform.SetParent(_cacheContainer.transform);
                            b.name = objectData.id;
                            b.gameObject.SetActive(false);
                        }
                        else
                        {
                            Debug.LogWarning("[" + GetType().Name + "] Unable to get prefab: " + objectData.id);
                        }
                    }
                    else
                    {
                        b = preLoadCache[objectData.id];
                    }
                }
                else
                {
                    Debug.LogWarning("[" + GetType().Name + "] Unable to find PreLoadCache. ");
                }
            }
            else
            {
                Debug.LogWarning("[" + GetType().Name + "] Unable to create object: null");
            }

            return b;
        }

        public virtual T getGameobjectFromCache(string objectId)
        {
            // An id that GetGameObjectData cannot resolve to data ends in the null-data warning
            // branch.
            return getGameobjectFromCache(GetGameObjectData(objectId));
        }

        /// <summary>
        /// プレハブを取得。
        /// </summary>
        /// <param name="objectData">プレハブの元になるデータ。</param>
        /// <returns>プレハブ。</returns>
        protected abstract T GetPrefab(K objectData);

        /// <summary>
        /// ゲームオブジェクトのインスタンスを生成。
        /// プレハブを元に、ゲームオブジェクトデータから取得した名前でインスタンスを生成。
        /// ゲームオブジェクトデータから取得したゲームオブジェクトのデータを使って、
        /// SetupGameObject に渡して初期化する。
        /// </summary>
        /// <param name="prefab">プレハブ。</param>
        /// <param name="objectData">ゲームオブジェクトのデータ。</param>
        /// <returns>インスタンス化したゲームオブジェクト</returns>
        protected abstract T InstantiateGameObject(T prefab, K objectData);

        /// <summary>
        /// GameObjectを元に、ゲームオブジェクトの初期設定を行う。
        /// </summary>
        /// <param name="go">ゲームオブジェクト。</param>
        /// <param name="data">ゲームオブジェクトデータ。</param>
        protected abstract void SetupGameObject(T go, K data);

        /// <summary>
        /// 所有元を生成
        /// </summary>
        public void SetCacheParent()
        {
            // Each call creates a new container named after the concrete type plus "_cache", so a
            // subclass named ItemFactory gets "ItemFactory_cache".
            _cacheContainer = new GameObject(GetType().Name + CACHE_PARENT_NAME);

            // The shared root is found by name, so every factory with useSharedCacheParent set
            // ends up under one top-level "_cache" object, created by whichever factory
            // initializes first.
            if (GameObject.Find(CACHE_PARENT_NAME))
            {
                _cacheParent = GameObject.Find(CACHE_PARENT_NAME);
            }
            else
            {
                _cacheParent = new GameObject(CACHE_PARENT_NAME);
            }

            // With useSharedCacheParent set to false, the container stays under this factory's own
            // transform.
            _cacheContainer.transform.SetParent(useSharedCacheParent ? _cacheParent.transform : transform);
        }
    }
}
