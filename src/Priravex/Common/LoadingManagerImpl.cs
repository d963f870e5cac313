/*
 * Drives asynchronous scene changes through a state machine that a coroutine steps every 0.3
 * seconds. SwitchScene starts it in Reset. Each tick calls the handler for the current SceneState,
 * moving through Preload (shows a cached loading popup), Load (LoadSceneAsync), Unload (unloads
 * unused assets), Postload (records the scene and raises OnSceneLoaded), Ready (closes the popup
 * and raises OnLoadingScreenFinished) and Run. Run either picks up a scene queued while busy or
 * ends the loop. Loading starts only after the popup reports through UIPopUpController.OnShowed
 * that it is shown.
 */
using Priravex.Common.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using TelleFen;

namespace Priravex.Common
{
	public class LoadingManagerImpl : MonoBehaviour
	{
		public static LoadingManagerImpl instance { get { return Singleton<LoadingManagerImpl>.instance; } }
		#region Constants

		public const string PREF_INTRO_ALREADY_SHOWED = "pref_introAlreadyShowed";

		#endregion


		#region Constants

		/// <summary>
		/// Each LOADING_SCREENS entry is appended to this prefix, so "Default" loads
		/// "UI/UILoadingDefault".
		/// </summary>
		protected const string LOADING_PREFAB_RESOURCES_PATH = "UI/UILoading";

		#endregion


		#region DelegateMethods

		private delegate void UpdateDelegate();

		#endregion


		#region Members

		public string[] LOADING_SCREENS = new string[1] { "Default" };

		/// <summary>
		/// Indexed by (int)SceneState. Awake fills in one handler per state, and OnDestroy clears
		/// them.
		/// </summary>
		private UpdateDelegate[] updateDelegates;

		private int nextScene;

		private AsyncOperation resourceUnloadTask;
		private AsyncOperation sceneLoadTask;

		public SceneState sceneState;

		private UIPopUpController currentLoadingScreen;
		private UIPopUpController[] cacheLoadingScreen;

		public bool isEnabled;

		private int currentScene = -1;
		private int previousScene = -1;

		private Coroutine updateRoutine;
		/// <summary>
		/// A scene requested while a load is running, or -1 for none. UpdateSceneRun consumes it.
		/// </summary>
		private int pendingScene = -1;

		/// <summary>
		/// Stays true from Show until the popup raises OnShowed. While it is set, repeated Preload
		/// ticks neither show the popup again nor start loading.
		/// </summary>
		public bool isShowingScreen;

		#endregion


		#region Events

		public static event System.Action<int, int> OnLoadingScreenFinished;
		public static event System.Action<int> OnSceneLoaded;

		public static event System.Action<float> OnLoadingProgressUpdated;
		#endregion


		#region Properties

		public int PreviousScene { get { return previousScene; } }

		#endregion


		#region UnityMethods

		protected void Awake()
		{
			// Count is the last enum member, so the array gets exactly one slot per real state.
			updateDelegates = new UpdateDelegate[(int)SceneState.Count];
			updateDelegates[(int)SceneState.Reset] = UpdateSceneReset;
			updateDelegates[(int)SceneState.Preload] = UpdateScenePreload;
			updateDelegates[(int)SceneState.Load] = UpdateSceneLoad;
			updateDelegates[(int)SceneState.Unload] = UpdateSceneUnload;
			updateDelegates[(int)SceneState.Postload] = UpdateScenePostload;
			updateDelegates[(int)SceneState.Ready] = UpdateSceneReady;
			updateDelegates[(int)SceneState.Run] = UpdateSceneRun;

			// Starts idle in Ready, with current and next both set to the scene already open. The
			// coroutine does not run until SwitchScene is called.
			nextScene = SceneManager.GetActiveScene().buildIndex;
			currentScene = nextScene;

			sceneState = SceneState.Ready;

			UIPopUpController.OnShowed += UIPopUpController_OnShowed;

			CacheScreens();

		}

		public void OnDestroy()
		{

			isEnabled = false;
			isShowingScreen = false;

			// The event is static and would otherwise keep calling into this destroyed object.
			UIPopUpController.OnShowed -= UIPopUpController_OnShowed;

			if (updateDelegates != null)
			{
				for (int i = 0; i < (int)SceneState.Count; i++)
				{
					updateDelegates[i] = null;
				}
				updateDelegates = null;
			}
		}

		public void ReloadScene()
		{

			if (currentScene < 0)
			{
				currentScene = SceneManager.GetActiveScene().buildIndex;
			}

			// forceLoad skips the same-scene check, so the current scene is loaded again.
			SwitchScene(currentScene, true);
		}

		#endregion


		#region Methods

		public void SwitchScene(int nextScene, bool forceLoad = false)
		{
			if (currentScene != nextScene || forceLoad)
			{
				// A running load is not interrupted. The request is stored, and UpdateSceneRun
				// starts it once the current load finishes; if several arrive, only the last is
				// kept.
				if (updateRoutine != null && isEnabled)
				{
					pendingScene = nextScene;
					return;
				}
				if (updateRoutine != null)
				{
					StopCoroutine(updateRoutine);
				}

				sceneState = SceneState.Reset;

				isEnabled = true;

				// StartCoroutine runs UpdateSceneReset immediately, before nextScene and
				// previousScene are assigned below. Reset reads neither of them.
				updateRoutine = StartCoroutine(UpdateCoroutine());

				this.nextScene = nextScene;
				previousScene = currentScene;
			}
		}

		public int GetCurrentScene()
		{
			return currentScene;
		}

		#endregion


		#region UpdateMethods

		protected IEnumerator UpdateCoroutine()
		{
			while (isEnabled)
			{
				if (updateDelegates[(int)sceneState] != null)
				{
					updateDelegates[(int)sceneState]();
				}
				// A full load spans several ticks; Unload alone needs at least two.
				yield return new WaitForSeconds(0.3f);
			}
			updateRoutine = null;
			yield return null;
		}

		private void UpdateSceneReset()
		{
			currentLoadingScreen = null;

			Singleton<SpriteProviderImpl>.instance.UnloadNotPersistentAltases();
			
			System.GC.Collect();

			sceneState = SceneState.Preload;
		}

		private void UpdateScenePreload()
		{

			if (!isShowingScreen)
			{
				if (currentLoadingScreen == null)
				{
					// Example: coming from build index 0 picks entry 0, and any other scene picks
					// entry 1. It falls back to entry 0 when only one screen is cached, as with
					// the default "Default" list.
					int index = 0;

					if (previousScene == 0)
					{
						index = 0;
					}
					else
					{
						index = 1;
					}

					currentLoadingScreen = (cacheLoadingScreen.Length > index) ? cacheLoadingScreen[index] : cacheLoadingScreen[0];
				}

				// show Loading Screen
				if (currentLoadingScreen != null)
				{
					isShowingScreen = true;
					currentLoadingScreen.Show();
				}
				else
				{
					// There is no popup to wait for, so loading starts immediately.
					startLoading();
					Debug.LogWarning("[" + this.GetType().Name + "] There is no Loading Screen to show.");
				}

			}

		}

		protected void startLoading()
		{

			sceneLoadTask = SceneManager.LoadSceneAsync(nextScene);

			sceneState = SceneState.Load;
		}

		private void UpdateSceneLoad()
		{

			if (sceneLoadTask.isDone)
			{
				Debug.Log("loading DONE");
				sceneState = SceneState.Unload;
			}
			else
			{
				if (OnLoadingProgressUpdated != null)
				{
					OnLoadingProgressUpdated(sceneLoadTask.progress);
				}
				Debug.Log("Loading.... " + sceneLoadTask.progress + "%");
			}
		}

		private void UpdateSceneUnload()
		{

			// The first tick starts the unload and later ticks poll it. Clearing the task lets the
			// next load start a fresh one.
			if (resourceUnloadTask == null)
			{
				resourceUnloadTask = Resources.UnloadUnusedAssets();
			}
			else if (resourceUnloadTask.isDone)
			{
				resourceUnloadTask = null;
				sceneState = SceneState.Postload;
			}
		}

		protected void RaiseOnSceneLoaded()
		{
			if (OnSceneLoaded != null)
			{
				OnSceneLoaded(currentScene);
			}
		}

		private void UpdateScenePostload()
		{
			sceneState = SceneState.Ready;

			// currentScene changes only here, so OnSceneLoaded and OnLoadingScreenFinished see the
			// new index.
			currentScene = nextScene;

			RaiseOnSceneLoaded();

		}

		private void UpdateSceneReady()
		{
			System.GC.Collect();

			if (currentLoadingScreen != null)
			{
				currentLoadingScreen.Close(false);
			}

			if (OnLoadingScreenFinished != null)
			{
				OnLoadingScreenFinished(currentScene, previousScene);
			}

			sceneState = SceneState.Run;
		}

		private void UpdateSceneRun()
		{
			// A queued scene restarts the cycle from Reset without leaving the loop, with the
			// just-loaded scene as the previous one.
			if (pendingScene >= 0)
			{
				nextScene = pendingScene;
				previousScene = currentScene;
				pendingScene = -1;
				sceneState = SceneState.Reset;
				return;
			}

			if (currentScene != nextScene)
			{
				sceneState = SceneState.Reset;
			}

			// The while loop in UpdateCoroutine ends on its next check, which clears
			// updateRoutine.
			isEnabled = false;
			StopCoroutine(UpdateCoroutine());
		}

		#endregion


		#region LoadingMethods

		private void CacheScreens()
		{
			cacheLoadingScreen = new UIPopUpController[LOADING_SCREENS.Length];
			for (int i = 0; i < LOADING_SCREENS.Length; i++)
			{
				GameObject loading = (GameObject)Resources.Load(LOADING_PREFAB_RESOURCES_PATH + LOADING_SCREENS[i]);
				// Each prefab is instantiated once, parented under this object without keeping its
				// world position, and left inactive until shown.
				var ins = Instantiate<UIPopUpController>(loading.GetComponent<UIPopUpController>());
				ins.transform.SetParent(gameObject.transform, false);
				ins.gameObject.SetActive(false);
				cacheLoadingScreen[i] = ins;
			}

		}

		#endregion


		#region EventMethods

		protected void UIPopUpController_OnShowed(UIPopUpController controller)
		{
			// Only the popup this manager is waiting on starts the load; OnShowed from any other
			// popup is ignored.
			if (currentLoadingScreen != null && controller != null && currentLoadingScreen.Equals(controller))
			{
				isShowingScreen = false;
				startLoading();
			}
		}

		#endregion

		public enum SceneState
		{
			Reset,
			Preload,
			Load,
			Unload,
			Postload,
			Ready,
			Run,
			Count
		}
	}//end class
}
