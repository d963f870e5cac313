/*
 * Provides an abstract Unity component base for a game mode. It sets frame rate and vSync from a
 * saved power-saver preference, then has subclasses locate and initialize their controllers. It
 * tracks started, finished and scene-changing flags. Start, finish and restart each run an
 * overridable action hook and then raise a static event carrying the mode. Preloading warms sprite
 * atlases and pop-up resources across frames with coroutines. EnableInput toggles a scene event
 * system object so input can be blocked while a scene changes.
 */
using Priravex.BSM;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Priravex.Common.UI;
using TelleFen;
using DataManagerImpl = Priravex.BSM.DataManagerImpl;

namespace Priravex.Common
{
    public abstract class GameMode : MonoBehaviour
    {

        public int Id;

        /// <summary>
        /// Atlas names handed to the sprite provider in one call; a null or empty list skips atlas
        /// preloading.
        /// </summary>
        [EnumType(typeof(AtlasData), false)]
        public List<string> atlasList;
        /// <summary>
        /// Pop-up types that are first loaded asynchronously from their resource paths and then
        /// preloaded through the pop-up manager, in list order.
        /// </summary>
        public List<PopUpType> preloadPopUps;
        public GameObject eventSystem;

        /// <summary>
        /// Static events are shared by every GameMode instance, and a subscriber stays referenced
        /// until it unsubscribes.
        /// </summary>
        public static event Action<GameMode> OnGameModeStarted;
        public static event Action<GameMode> OnGameModeRestarted;
        public static event Action<GameMode> OnGameModeFinished;

        public bool IsInitialized {get; protected set;}
        public bool IsStarted {get; protected set;}
        public bool IsGameFinished {get; protected set;}
        public bool IsChangingScene {get; protected set;}


        protected abstract void LoadControllers();
        protected abstract void InitControllers();

        public int targetFPS = 45;

        /// <summary>
        /// Runs once unless forceInit is true. A stored pref of 1 gives 30 fps with vSync off; any
        /// other value gives 60 fps with vSyncCount 1. IsInitialized is set before InitActions, so
        /// an Init call made during controller setup does not repeat the work.
        /// </summary>
        public virtual void Init(bool forceInit = false)
        {
            if(!IsInitialized || forceInit)
            {
                bool powerSaverEnabled = PlayerPrefs.GetInt("pref_power_save_mode", 0) == 1;
                Application.targetFrameRate = powerSaverEnabled ? 30 : 60;
                QualitySettings.vSyncCount = powerSaverEnabled ? 0 : 1;

                IsInitialized = true;
                InitActions();
            }
        }

        /// <summary>
        /// Binding is paired with OnEnable and OnDisable, so subclass handlers are removed whenever
        /// the component is disabled or destroyed.
        /// </summary>
        protected virtual void OnEnable()
        {
            BindEvents();
        }

        protected virtual void OnDisable()
        {
            UnBindEvents();
        }

        protected virtual void BindEvents()
        {
        }

        protected virtual void UnBindEvents()
        {
        }

        /// <summary>
        /// Controllers are loaded before they are initialized, so initialization can rely on the
        /// references LoadControllers filled in.
        /// </summary>
        protected virtual void InitActions()
        {
            LoadControllers();

            InitControllers();
        }

        /// <summary>
        /// Spreads the atlas and pop-up work over separate end-of-frame waits rather than doing
        /// both in one frame.
        /// </summary>
        protected virtual IEnumerator preloadCoroutine()
        {
            yield return new WaitForEndOfFrame();
            PreloadAtlas();
            yield return new WaitForEndOfFrame();
            PreloadPopUps();
        }

        public virtual void PreloadAtlas()
        {
            if (atlasList != null && atlasList.Count > 0 && SpriteProviderImpl.instance!=null)
            {
                SpriteProviderImpl.instance.PreloadAtlas(atlasList);
            }
        }

        public virtual void PreloadPopUps()
        {
            Application.backgroundLoadingPriority = ThreadPriority.High;
            StartCoroutine(preloadPopUpsCoroutine());
        }

        /// <summary>
        /// Waits on each matching resource load one at a time, pauses 2 seconds, then preloads each
        /// listed type 0.2 seconds apart. With three listed types, the manager phase takes at least
        /// 2.6 seconds. A type listed twice is preloaded twice.
        /// </summary>
        protected virtual IEnumerator preloadPopUpsCoroutine()
        {
            if (preloadPopUps != null && preloadPopUps.Count > 0)
            {
                List<PopUpData> popUpsData = DataManagerImpl.instance.GetPopUpsData();


                foreach (PopUpData popUpData in popUpsData)
                {
                    if (popUpData != null && preloadPopUps.Contains(popUpData.popUpType))
                    {
                        ResourceRequest req = Resources.LoadAsync<UIPopUpController>(popUpData.resourcePath);
                        while (!req.isDone)
                        {
                            yield return null;
                        }
                    }
                }

                yield return new WaitForSeconds(2.0f);

                foreach (PopUpType type in preloadPopUps )
                {
                    PopUpManagerImpl.instance.PreloadPopUp((int)type);
                    yield return new WaitForSeconds(0.2f);
                }
            }

            Application.backgroundLoadingPriority = ThreadPriority.High;
        }

        /// <summary>
        /// The finished and scene-changing flags are cleared on every call. StartActions and the
        /// started event run only when not already started. Because pausing clears IsStarted,
        /// starting after a pause raises the started event again.
        /// </summary>
        public virtual void StartGameMode ()
        {
            IsChangingScene = false;
            IsGameFinished = false;

            if (!IsStarted)
            {
                StartActions();
                NotifyGameModeStarted();
            }
        }

        /// <summary>
        /// The A/B group and remote config id are logged first. IsGameFinished is set in every
        /// case, but FinishActions and the finish event run only while started, so finishing a
        /// paused mode raises no event.
        /// </summary>
        public virtual void FinishGameMode ()
        {
            PlayerABTestData abTestData = PlayerManagerImpl.instance.GetCurrentPlayerABTestData();
            Debug.Log("AB Test Group: "+(abTestData != null && abTestData.groups!= null && abTestData.groups.Count > 0 ?
            abTestData.groups[0].groupId+" -- "+abTestData.groups[0].testId : "N/A"));
            Debug.Log("AB Test Config: "+RemoteConfigManagerImpl.instance.GetRemoteconfigId());

            IsGameFinished = true;
            if (IsStarted)
            {
                FinishActions();
                NotifyGameModeFinished();
            }
        }

        /// <summary>
        /// Unlike start and finish, restart ignores IsStarted: it always runs its actions and
        /// event, then preloads atlases and pop-ups again.
        /// </summary>
        public virtual void RestartGameMode ()
        {
            IsGameFinished = false;

            RestartActions();
            NotifyGameModeRestarted();

            PreloadAtlas();
            PreloadPopUps();
        }


        /// <summary>
        /// Pausing only flips IsStarted; it raises no event and does not touch time scale or input.
        /// </summary>
        public virtual void PauseGameMode(bool pause)
        {
            IsStarted = !pause;
        }

        protected virtual void StartActions()
        {
            IsChangingScene = false;
            IsStarted = true;
        }

        protected virtual void RestartActions()
        {
            IsStarted = true;
        }

        protected virtual void FinishActions()
        {
            IsStarted = false;
        }

        /// <summary>
        /// Loads the prefab from data.prefabPath on every call and creates a new instance each
        /// time. A missing prefab does nothing and logs nothing.
        /// </summary>
        public virtual void ShowStory(StoryData data)
        {
            StoryUIPopUpController storyPrefab = Resources.Load<StoryUIPopUpController>(data.prefabPath);
            if (storyPrefab != null)
            {
                StoryUIPopUpController instance = StoryUIPopUpController.Instantiate(storyPrefab);
                instance.SetStoryData(data);
                instance.Show();
            }
        }

        protected virtual void NotifyGameModeStarted()
        {
            if (OnGameModeStarted != null)
            {
                OnGameModeStarted(this);
            }
        }

        protected virtual void NotifyGameModeFinished()
        {
            if (OnGameModeFinished != null)
            {
                OnGameModeFinished(this);
            }
        }

        protected virtual void NotifyGameModeRestarted()
        {
            if (OnGameModeRestarted != null)
            {
                OnGameModeRestarted(this);
            }
        }

        /// <summary>
        /// The ref parameter lets a subclass field be filled in place. An existing assignment is
        /// kept; otherwise the scene is searched, and on failure the field stays null with only a
        /// warning.
        /// </summary>
        protected virtual void LoadController<T>(ref T internalController) where T : MonoBehaviour
        {
            if (internalController == null)
            {
                internalController = GameObject.FindObjectOfType<T>();
            }

            if (internalController == null)
            {
                Debug.LogWarning("[GameMode] Unable to load Controller: " + typeof(T).Name);
            }
        }

        /// <summary>
        /// Passes forceInit through to the manager; a null manager only logs a warning.
        /// </summary>
        protected virtual void InitManager<T>(T internalManager, bool forceInit = false) where T : Manager
        {
            if (internalManager != null)
            {
                internalManager.Init(forceInit);
            }
            else
            {
                Debug.LogWarning("[GameMode] Unable to initialize Manager: " + typeof(T).Name);
            }
        }

        protected virtual void InitProvider<T>(T internalManager, bool forceInit = false) where T : Priravex.Common.Provider
        {
            if (internalManager != null)
            {
                internalManager.Init(forceInit);
            }
            else
            {
                Debug.LogWarning("[GameMode] Unable to initialize Provider: " + typeof(T).Name);
            }
        }

        /// <summary>
        /// Deactivates the whole event system object to block UI input; does nothing if none is
        /// assigned.
        /// </summary>
        public virtual void EnableInput(bool enable)
        {
            if(eventSystem != null)
            {
                eventSystem.gameObject.SetActive(enable);
            }
        }

        /// <summary>
        /// StartGameMode clears IsChangingScene again but does not re-enable input, so input must
        /// be restored separately.
        /// </summary>
        public virtual void SetChangingScene()
        {
            IsChangingScene = true;
            EnableInput(false);
        }
    }
}
