/*
 * Lays out the contract for remote user-data backends: an in-memory cache of RemoteUserData by id,
 * a one-time Init, abstract fetch, send and login operations, and static events that report
 * results. Subclasses do the remote work and call the protected Notify methods to raise those
 * events. Because the events are static, a listener subscribed once hears from every instance.
 * RemoteDBManager derives from Singleton with RemoteDBManagerImpl as its type argument.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Priravex.BSM {
    public abstract class IRemoteDBController : MonoBehaviour {
        /// <summary>
        /// Cache of users by id. SetUserData fills it, GetUserData reads it, and initActions
        /// replaces it wholesale.
        /// </summary>
        protected Dictionary<string, RemoteUserData> _usersData;
        public bool IsInitialized { get; protected set; }

        public static event Action<string, RemoteUserData> OnUserDataFetchSuccess;
        public static event Action<String> OnUserDataFetchFailed;

        public static event Action<List<RemoteUserData>> OnUsersFetchSuccess;
        public static event Action OnUsersFetchFailed;

        public static event Action<List<RemoteUserData>> OnUsersListFetchSuccess;
        public static event Action OnUsersListFetchFailed;

        public static event Action<RemoteUserData> OnUserDataSendSuccess;
        public static event Action<RemoteUserData> OnUserDataSendFailed;

        /// <summary>
        /// Runs initActions only on the first call unless forceInit is true. A forced call rebuilds
        /// the cache, so earlier entries are lost. IsInitialized is set before initActions runs.
        /// </summary>
        public virtual void Init(bool forceInit = false) {
            if(!IsInitialized || forceInit) {
                IsInitialized = true;

                initActions();
            }
        }

        /// <summary>
        /// Overrides that skip the base call leave _usersData as it was.
        /// </summary>
        protected virtual void initActions() {
            _usersData = new Dictionary<string, RemoteUserData>();
        }

        /// <summary>
        /// Logs and returns null when userId is null or empty, when the cache does not exist yet,
        /// or when the cache has no entry for the id. Data comes back only on a cache hit.
        /// </summary>
        public virtual RemoteUserData GetUserData(string userId) {
            RemoteUserData result = null;

            if (!string.IsNullOrEmpty(userId)  && _usersData != null && _usersData.ContainsKey(userId)) {
                result = _usersData[userId];
            }
            else {
                Debug.Log("[" + GetType().Name + "] Unable to find a user with this id: " + userId);
            }

            return result;
        }

        /// <summary>
        /// Creates the cache if needed, so this works before Init. A null or empty id is ignored
        /// without a log, while a null data value is stored as is and overwrites any existing
        /// entry.
        /// </summary>
        public virtual void SetUserData(string userId, RemoteUserData data) {
            if (_usersData == null) {
                _usersData = new Dictionary<string, RemoteUserData>();
            }

            if (!string.IsNullOrEmpty(userId)) {
                _usersData[userId] = data;
            }
        }

        public abstract void FetchUserData(string userId);
        public abstract void SendUserData(RemoteUserData data);

        public abstract void AddLoginToken(string token);
        public abstract void RemoveLoginToken();

        /// <summary>
        /// Subclasses report results through NotifyUsersListFetchSuccess or NotifyUsersListFetchFailed.
        /// </summary>
        public abstract void FetchUsers(List<string> filterIds);
        /// <summary>
        /// Subclasses report results through the UsersFetch events, kept apart from FetchUsers' UsersList
        /// events so listeners can tell the two replies apart.
        /// </summary>
        public abstract void FetchAllUsers(int limit);

        /// <summary>
        /// Each Notify method raises its event only when it has subscribers, because raising a null
        /// event would throw.
        /// </summary>
        protected void NotifyUsersFetchSuccess(List<RemoteUserData> users) {
            if (OnUsersFetchSuccess != null) {
                OnUsersFetchSuccess(users);
            }
        }

        protected void NotifyUsersFetchFailed() {
            if (OnUsersFetchFailed != null) {
                OnUsersFetchFailed();
            }
        }

        protected void NotifyUsersListFetchSuccess(List<RemoteUserData> users) {
            if (OnUsersListFetchSuccess != null) {
                OnUsersListFetchSuccess(users);
            }
        }

        protected void NotifyUsersListFetchFailed() {
            if (OnUsersListFetchFailed != null) {
                OnUsersListFetchFailed();
            }
        }

        protected void NotifyUserDataFetchSuccess(string userId, RemoteUserData userData) {
            if (OnUserDataFetchSuccess != null) {
                OnUserDataFetchSuccess(userId, userData);
            }
        }

        protected void NotifyUserDataFetchFailed(string userId) {
            if (OnUserDataFetchFailed != null) {
                OnUserDataFetchFailed(userId);
            }
        }

        protected void NotifyUserDataSendSuccess(RemoteUserData userData) {
            if (OnUserDataSendSuccess != null) {
                OnUserDataSendSuccess(userData);
            }
        }

        protected void NotifyUserDataSendFailed(RemoteUserData userData) {
            if (OnUserDataSendFailed != null) {
                OnUserDataSendFailed(userData);
            }
        }
    }

    public class RemoteDBManager : Singleton<RemoteDBManagerImpl> {

    }
}
