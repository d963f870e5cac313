/*
 * Caches sprites loaded from Resources, keyed first by atlas id and then by sprite name. Paths and
 * persistence flags come from DataManagerImpl.instance. The getters load an atlas on its first
 * request and return the cached set after that. The unload methods only drop cache entries; memory
 * is released when CleanUnusedAtlas asks Resources to unload unused assets, as UnloadUnusedAtlas
 * does at its end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace TelleFen
{
    public class SpriteProviderImpl : MonoBehaviour
    {
        public static SpriteProviderImpl instance { get { return Singleton<SpriteProviderImpl>.instance; } }
        /// <summary>
        /// The outer key is the atlas id and the inner key is the sprite name; the field stays null
        /// until Init or the first LoadAtlas.
        /// </summary>
        protected Dictionary<string, Dictionary<string, Sprite>> preloadedAtlas;

        public bool IsInitialized { get; protected set; }

        public virtual void Init(bool forceInit = false)
        {
            if (!IsInitialized || forceInit)
            {
                // A forced Init discards the whole cache, so every atlas reloads on its next use.
                preloadedAtlas = new Dictionary<string, Dictionary<string, Sprite>>();

                IsInitialized = true;

                InitActions(forceInit);
            }
        }

        protected virtual void InitActions(bool forceInit = false) { }

        public void PreloadAtlas(List<string> atlasList)
        {
            if (atlasList != null && atlasList.Count > 0)
            {
                foreach (string atlas in atlasList)
                {
                    LoadAtlas(atlas);
                }
            }
        }

        public void LoadAtlas(string atlasId)
        {
            if (preloadedAtlas == null)
            {
                preloadedAtlas = new Dictionary<string, Dictionary<string, Sprite>>();
            }

            if (!preloadedAtlas.ContainsKey(atlasId))
            {
                // LoadAllAtlasSprites adds the entry itself, and adds nothing when the path is unknown.
                LoadAllAtlasSprites(atlasId);
            }
        }

        public void UnloadAtlas(string atlasId)
        {
            if (preloadedAtlas != null && !String.IsNullOrEmpty(atlasId) && preloadedAtlas.ContainsKey(atlasId))
            {
                // Only the cached references are removed; the sprites stay in memory until an
                // unused-asset sweep.
                preloadedAtlas.Remove(atlasId);
            }
        }

        public Dictionary<string, Sprite> GetAllAtlasSprites(string atlas)
        {
            Dictionary<string, Sprite> AllAtlasSprites = null;

            // Loads on demand. The result is null when the atlas has no known path and an empty
            // dictionary when the path holds no sprites. The dictionary returned is the cached one
            // itself.
            LoadAtlas(atlas);

            if (preloadedAtlas != null && preloadedAtlas.ContainsKey(atlas))
            {
                AllAtlasSprites = preloadedAtlas[atlas];
            }

            return AllAtlasSprites;
        }

        public Sprite GetAtlasSprite(string atlas, string spriteName)
        {
            Sprite atlasSprite = null;

            Dictionary<string, Sprite> AllAtlasSprites = GetAllAtlasSprites(atlas);

            if (AllAtlasSprites != null)
            {
                if (AllAtlasSprites.ContainsKey(spriteName))
                {
                    atlasSprite = AllAtlasSprites[spriteName];
                }
            }

            return atlasSprite;
        }

        public Sprite GetThumbnail(ThumbnailData data)
        {
            Sprite thumbnail = null;

            // The sprite is looked up by the thumbnail id inside the atlas named by data.atlas.id;
            // any missing part yields null.
            if (data != null && !String.IsNullOrEmpty(data.id) && data.atlas != null)
            {
                Dictionary<string, Sprite> AllAtlasSprites = GetAllAtlasSprites(data.atlas.id);

                if (AllAtlasSprites != null)
                {
                    if (AllAtlasSprites.ContainsKey(data.id))
                    {
                        thumbnail = AllAtlasSprites[data.id];
                    }
                }
            }

            return thumbnail;
        }

        protected Dictionary<string, Sprite> LoadAllAtlasSprites(string atlas)
        {
            Dictionary<string, Sprite> AllAtlasSprites = null;
            string path = GetAtlasPath(atlas);

            // An empty path, from an unknown atlas or a missing data manager, adds nothing, so
            // LoadAtlas tries again on every later call.
            if (!String.IsNullOrEmpty(path) && preloadedAtlas != null)
            {
                if (preloadedAtlas.ContainsKey(atlas))
                {
                    AllAtlasSprites = preloadedAtlas[atlas];
                }
                else
                {
                    AllAtlasSprites = new Dictionary<string, Sprite>();
                    Sprite[] sprites = Resources.LoadAll<Sprite>(path);

                    if (sprites != null && sprites.Length > 0)
                    {
                        foreach (Sprite s in sprites)
                        {
                            // Dictionary.Add throws ArgumentException if two sprites under the
                            // path share a name, and the atlas is then not cached.
                            AllAtlasSprites.Add(s.name, s);
                        }
                    }

                    // The set is cached even when empty, so a path with no sprites is not searched
                    // again.
                    preloadedAtlas.Add(atlas, AllAtlasSprites);
                }
            }

            return AllAtlasSprites;
        }

        protected string GetAtlasPath(string atlas)
        {
            string path = String.Empty;

            if (DataManagerImpl.instance != null)
            {
                AtlasData atlasData = DataManagerImpl.instance.GetAtlasData(atlas);

                if (atlasData != null)
                {
                    path = atlasData.path;
                }
            }

            return path;
        }

        protected bool IsPersistent(string atlas)
        {
            // Defaults to false, so atlases the data manager does not know are treated as
            // non-persistent and unloaded.
            bool persistent = false;

            if (DataManagerImpl.instance != null)
            {
                AtlasData atlasData = DataManagerImpl.instance.GetAtlasData(atlas);

                if (atlasData != null)
                {
                    persistent = atlasData.persistent;
                }
            }

            return persistent;
        }

        public void UnloadNotPersistentAltases()
        {
            if (preloadedAtlas != null && preloadedAtlas.Count > 0)
            {
                // The keys are copied first because UnloadAtlas removes entries, and changing a
                // dictionary while enumerating its Keys throws InvalidOperationException.
                List<string> atlasKeys = preloadedAtlas.Keys.ToList();

                foreach (string atlasKey in atlasKeys)
                {
                    bool persistent = IsPersistent(atlasKey);

                    if (!persistent)
                    {
                        UnloadAtlas(atlasKey);
                    }
                }
            }
        }

        public void UnloadUnusedAtlas(List<string> atlasList)
        {
            if (preloadedAtlas != null)
            {
                List<string> atlasKeys = new List<string>();
                // Starts as every cached id; ids also found in atlasList are struck out and the
                // rest are unloaded. For example, a cache of {A, B, C} and a list of {B} unloads A
                // and C. atlasList must not be null.
                atlasKeys = preloadedAtlas.Keys.ToList();

                for (int i = 0; i < preloadedAtlas.Count; i++)
                {
                    KeyValuePair<string, Dictionary<string, Sprite>> kvp = preloadedAtlas.ElementAt(i);
                    string atlasKey = kvp.Key;

                    foreach (string atlas in atlasList)
                    {
                        if (atlas == atlasKey && atlasKeys.Contains(atlas))
                        {
                            atlasKeys.Remove(atlas);
                            break;
                        }
                    }
                }

                if (atlasKeys.Count > 0)
                {
                    for (int i = 0; i < atlasKeys.Count; i++)
                    {
                        UnloadAtlas(atlasKeys[i]);
                    }
                }

                // Runs even when nothing was unloaded.
                CleanUnusedAtlas();
            }
        }

        /// <summary>
        /// Resources.UnloadUnusedAssets returns an AsyncOperation that is not awaited here, so
        /// memory is freed after this method returns.
        /// </summary>
        public void CleanUnusedAtlas()
        {
            // Frees up memory by unloading unused assets from Resources
            Resources.UnloadUnusedAssets();
        }
    }
}
