/*
 * Connects the player's local data to a remote user database through a controller component. Init
 * finds or creates the controller once and then initializes it. While enabled, the component
 * listens for controller results and for player data changes. A change flagged for sync while
 * logged in goes to SendPlayerData, which packs it into a remote record holding the serialized
 * player, the star count and the current level index, then sends it. A successful send, or a fetch
 * that returns data, is stored back in the controller, and a fetch that returns no data triggers
 * an upload of the current player.
 */
using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;

namespace Priravex.BSM {
	public class RemoteDBManagerImpl : MonoBehaviour {

		/// <summary>
		/// Player preferences key under which the remote user id is kept between sessions.
		/// </summary>
		public const string PREF_USER_ID						= "pref_remote_user_id";
		public const string DATE_FORMAT							= "MM/dd/yyyy HH:mm:ss.FFFFFF";

		/// <summary>
		/// Set by initActions. Each method that reaches the controller checks it first, so calls
		/// made before Init do nothing.
		/// </summary>
		protected IRemoteDBController _controller				= null;

		#region <---------- Public Methods ---------->
		public bool IsInitialized { get; protected set; }

		/// <summary>
		/// Runs initActions only on the first call unless forceInit is set. The flag is raised
		/// before initActions runs, so a nested Init call during it does nothing.
		/// </summary>
		public virtual void Init(bool forceInit = false) {
			if(!IsInitialized || forceInit) {
				IsInitialized = true;
				initActions();
			}
		}
		#endregion

		#region <---------- Built-in Methods ---------->
		/// <summary>
		/// Subscriptions follow the enabled state, so a disabled component neither reacts to
		/// results nor syncs player changes. The events are static, so OnDisable must remove the
		/// handlers or the static events keep this object referenced.
		/// </summary>
		protected virtual void OnEnable() {
			bindEvents();
		}

		protected virtual void OnDisable() {
			unBindEvents();
		}
		#endregion


		#region <---------- Protected Methods ---------->
		protected virtual void initActions() {
			if(_controller == null) {
				// A controller found by the hierarchy search is reused. Only when none is found is
				// a new one added to this GameObject.
				_controller							= GameObjectUtils.GetComponentInHierarchy<AmazonDBController>(gameObject, true, false);
				if(_controller == null) {
					_controller						= gameObject.AddComponent<AmazonDBController>();
				}
			}
			if(_controller != null) {
				Debug.LogWarning(
					"[" + 
					GetType().Name +
					"] Controller Init: " + 
					System.DateTime.Now.ToLongTimeString()
				);
				_controller.Init(false);
			}
		}

		protected virtual void bindEvents() {
			IRemoteDBController.OnUserDataFetchSuccess	+= HandleUserDataFetchSuccess;
			IRemoteDBController.OnUserDataFetchFailed	+= HandleUserDataFetchFailed;
			IRemoteDBController.OnUserDataSendSuccess	+= HandleUserDataSendSuccess;
			IRemoteDBController.OnUserDataSendFailed	+= HandleUserDataSendFailed;
			IRemoteDBController.OnUsersFetchSuccess		+= HandleUsersFetchSuccess;
			IRemoteDBController.OnUsersFetchFailed		+= HandleUsersFetchFailed;

			PlayerManagerImpl.OnPlayerDataChanged		+= handleOnPlayerDataChanged;
		}

		protected virtual void unBindEvents() {
			IRemoteDBController.OnUserDataFetchSuccess	-= HandleUserDataFetchSuccess;
			IRemoteDBController.OnUserDataFetchFailed	-= HandleUserDataFetchFailed;
			IRemoteDBController.OnUserDataSendSuccess	-= HandleUserDataSendSuccess;
			IRemoteDBController.OnUserDataSendFailed	-= HandleUserDataSendFailed;
			IRemoteDBController.OnUsersFetchSuccess		-= HandleUsersFetchSuccess;
			IRemoteDBController.OnUsersFetchFailed		-= HandleUsersFetchFailed;

			PlayerManagerImpl.OnPlayerDataChanged		-= handleOnPlayerDataChanged;
		}
		#endregion


		#region <---------- Public Network Methods ---------->
		public void AddLoginToken(string token) {
			if(_controller != null) {
				Debug.LogWarning(
					"[" + 
					GetType().Name +
					"] Controller AddLoginToken: " + 
					System.DateTime.Now.ToLongTimeString()
				);
				_controller.AddLoginToken(token);
			}
		}

		public void RemoveLoginToken() {
			if(_controller != null) {
				Debug.LogWarning(
					"[" + 
					GetType().Name +
					"] Controller RemoveLoginToken: " + 
					System.DateTime.Now.ToLongTimeString()
				);
				_controller.RemoveLoginToken();
			}
		}

		public string GetUserId() {
			// Returns null, not an empty string, when no id was ever saved. After SetUserId(null)
			// it returns an empty string instead.
			return PlayerPrefs.GetString(PREF_USER_ID, null);
		}

		public void SetUserId(string newUserId) {
			PlayerPrefs.SetString(PREF_USER_ID, (newUserId != null ? newUserId : string.Empty));
		}

		public virtual void FetchUserData(string userId) {
			if(_controller != null) {
				Debug.LogWarning(
					"[" + 
					GetType().Name +
					"] Controller FetchUserData (" + userId + "): " + 
					System.DateTime.Now.ToLongTimeString()
				);
				_controller.FetchUserData(userId);
			}
		}

		public virtual void FetchAllUsers(int limit = 100) {
			if(_controller != null) {
				Debug.LogWarning(
					"[" + 
					GetType().Name +
					"] Controller FetchAllUsers (" + limit + "): " + 
					System.DateTime.Now.ToLongTimeString()
				);
				_controller.FetchAllUsers(limit);
			}
		}

		public virtual void FetchUsers(List<string> userIds) {
			if(_controller != null) {
				Debug.LogWarning(
					"[" + 
					GetType().Name +
					"] Controller FetchUsers (" + userIds + "): " + 
					System.DateTime.Now.ToLongTimeString()
				);
				_controller.FetchUsers(userIds);
			}
		}

		/// <summary>
		/// Builds the remote record from the player. The same local tick timestamp goes into both
		/// objects, so they carry one update time. The leaderboard entry is created when missing
		/// and its star count refreshed before serialization.
		/// </summary>
		public virtual void SendPlayerData(PlayerData playerData) {
			if(playerData != null) {
				RemoteUserData remotePlayerData		= new RemoteUserData();
				remotePlayerData.id					= GetUserId();
				remotePlayerData.updateTimestamp	= System.DateTime.Now.Ticks;

				// The caller's player object is modified here, not a copy.
				playerData.updateTimestamp			= remotePlayerData.updateTimestamp;
				if(playerData.leaderboard == null) {
					playerData.leaderboard			= new PlayerLeaderboardData();
					playerData.leaderboard.playerId	= playerData.id;

				}
				playerData.leaderboard.stars		= Singleton<PlayerManagerImpl>.instance.GetPlayerStarsCount(playerData);

				// Serialization must follow the star refresh. Moved earlier, userData would hold
				// old stars while the separate stars field held current ones.
				remotePlayerData.userData			= JsonConvert.SerializeObject(playerData);
				remotePlayerData.stars				= playerData.leaderboard.stars;
				remotePlayerData.maxLevelIndex		= Singleton<PlayerManagerImpl>.instance.GetPlayerCurrentLevelIndex(playerData);

				SendUserData(remotePlayerData);
			}else {
				Debug.LogError(
					"[" + 
					GetType().Name +
					"] Unable to send player data: NULL player data."
				);
			}
		}

		public virtual void SendUserData(RemoteUserData data) {
			if(_controller != null) {
				Debug.LogWarning(
					"[" + 
					GetType().Name +
					"] Controller SendUserData (" + data + "): " + 
					System.DateTime.Now.ToLongTimeString()
				);
				_controller.SendUserData(data);
			}
		}

		/// <summary>
		/// Returns null when there is no controller.
		/// </summary>
		public virtual RemoteUserData GetUserData(string userId) {
			RemoteUserData remotePlayerData			= null;
			if(_controller != null) {
				remotePlayerData					= _controller.GetUserData(userId);
			}
			return remotePlayerData;
		}

		/// <summary>
		/// A null record or empty userData yields null, and malformed JSON makes the deserializer
		/// throw.
		/// </summary>
		public virtual PlayerData GetPlayerDataFromRemoteUserData(RemoteUserData data) {
			PlayerData playerData					= null;
			if(data != null && !string.IsNullOrEmpty(data.userData)) {
				playerData							= JsonConvert.DeserializeObject<PlayerData>(data.userData);
			}
			return playerData;
		}
		#endregion


		#region <---------- Network Handlers ---------->
		/// <summary>
		/// A fetch that returns no record uploads the current player, giving the remote side its
		/// first copy.
		/// </summary>
		protected virtual void HandleUserDataFetchSuccess(string userId, RemoteUserData userData) {
			if(_controller != null) {
				if(userData != null) {
					Debug.LogWarning(
						"[" + 
						GetType().Name +
						"] Controller SetUserData (" + userId + " -- " + userData + "): " + 
						System.DateTime.Now.ToLongTimeString()
					);
					_controller.SetUserData(userId, userData);
				}else {
					SendPlayerData(Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData());
				}
			}
		}

		protected virtual void HandleUserDataFetchFailed(string userId) {
			Debug.LogError(
				"[" + 
				GetType().Name +
				"] Unable to fetch user data: " + userId + 
				" -- Sending new data."
			);
		}

		protected virtual void HandleUserDataSendSuccess(RemoteUserData userData) {
			Debug.Log(
				"[" + 
				GetType().Name +
				"] User data send success: " + userData
			);
			if(_controller != null) {
				Debug.LogWarning(
					"[" + 
					GetType().Name +
					"] Controller SetUserData (" + userData.id + " -- " + userData + "): " + 
					System.DateTime.Now.ToLongTimeString()
				);
				// The successful send is cached in the controller under the record's own id.
				_controller.SetUserData(userData.id, userData);
			}
		}

		protected virtual void HandleUserDataSendFailed(RemoteUserData userData) {
			Debug.LogError(
				"[" + 
				GetType().Name +
				"] Unable to send user data: " + userData
			);
		}
		#endregion


		#region <---------- Event Handlers ---------->
		/// <summary>
		/// Only changes flagged for remote sync are uploaded, and only while the authentication
		/// manager reports a login.
		/// </summary>
		protected virtual void handleOnPlayerDataChanged(PlayerData playerData, bool syncRemote) {
			if(syncRemote && Singleton<AuthenticationManagerImpl>.instance.IsLoggedIn()) {
				Debug.LogWarning(
					"[" + 
					GetType().Name +
					"] Controller SendingPlayerData: " + 
					System.DateTime.Now.ToLongTimeString()
				);
				SendPlayerData(playerData);
			}
		}

		protected virtual void HandleUsersFetchSuccess(List<RemoteUserData> users) {
			Debug.LogError(
				"[" + 
				GetType().Name +
				"] Users data fetch success: " + users
			);
		}

		protected virtual void HandleUsersFetchFailed() {
			Debug.LogError(
				"[" + 
				GetType().Name +
				"] Unable to fetch users data"
			);
		}
		#endregion
	}
}
