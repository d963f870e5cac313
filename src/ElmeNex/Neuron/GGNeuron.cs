/*
 * Runs the startup of a persistent singleton that connects the game to a remote backend, then
 * answers the game's data queries. Startup runs in steps: it gets an advertising identifier and a
 * config data asset in parallel, then gets a Cognito identity and credentials, adds a DynamoDB
 * component, and saves the analytics platform id. Progress is kept in one shared GGNeuronState,
 * whose fields the callbacks write and two coroutines poll every frame to decide the next step.
 * The caller's finished callback is raised either on the first failure or after the analytics id
 * is saved. Most public methods check IsNeuronAvailable first and answer false, zero or a false
 * callback when it fails.
 */
using ElmeNex.Neuron.Internal;
using ElmeNex.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace ElmeNex.Neuron
{
    /// <summary>
    /// Keeps a GGMainThreadDispatcher on this object; GGNeuronCredentials.RefreshIdentity starts
    /// its login coroutine through GGMainThreadDispatcher and blocks until that coroutine calls
    /// back.
    /// </summary>
    [RequireComponent(typeof(GGMainThreadDispatcher))]
    public class GGNeuron : PersistentSingleton<GGNeuron>
    {        
        //private header fields
        [SerializeField]
        private GGNeuronConfig _neuronConfig;
        /// <summary>
        /// Used in place of the downloaded config only in the editor, and only when the config
        /// asset's UseLocalConfigData is set.
        /// </summary>
        [SerializeField]
        private GGNeuronConfigData _localConfigData;
        /// <summary>
        /// Shared progress record: Initialize resets it, the step callbacks and coroutines write
        /// it, and WaitForInitializationFinished and WaitForIdfaAndConfigDataRetrieving poll it.
        /// </summary>
        [SerializeField]
        private GGNeuronState _currentState = new GGNeuronState();

        /// <summary>
        /// Stays null until step 1.2 succeeds, either as the local asset itself or as a new
        /// instance filled from downloaded JSON; IsNeuronAvailable needs it set.
        /// </summary>
        private GGNeuronConfigData _neuronConfigData;
        private GGNeuronCredentials _credentials;
        private GGNeuronIdfa _idfaManager;
        /// <summary>
        /// Assigned only after credentials succeed in step 2.2, so a non-null value is one of the
        /// conditions IsNeuronAvailable checks.
        /// </summary>
        private GGNeuronDynamo _dynamoDBManger;

        /// <summary>
        /// Filled from the ImmutableCredentials returned in GetCredentialsCallback.
        /// </summary>
        private string _accessKey = string.Empty;
        private string _secretKey = string.Empty;
        private string _token = string.Empty;
        private string _identityId = string.Empty;

        /// <summary>
        /// Set by Initialize and invoked by RaiseOnInitializationFinished on every path that ends
        /// startup.
        /// </summary>
        private Action _neuronInitializationFinishedCallback;
        private Action<bool> _refreshUserDataCallback;

        /// <summary>
        /// Each coroutine sets its own handle back to null when it ends, so a non-null handle means
        /// that coroutine is still running; OnDisable stops the ones still running.
        /// </summary>
        private Coroutine retrieveConfigData_cor;
        private Coroutine waitForInitializationFinished_cor;
        private Coroutine waitForIdfaAndConfigDataRetrieving_cor;
        //end private fields

        public static readonly string pluginVersion = "0.1.5";

        public static string shortPluginVersion
        {
            // Drops the last dot-separated part: "0.1.5" has its last '.' at index 3, so
            // Substring(0, 3) gives "0.1". This short form is part of the config URL path built by
            // GGNeuronConfig.
            get { return pluginVersion.Substring(0, pluginVersion.LastIndexOf('.')); }
        }

        public GGNeuronState currentState
        {
            get { return _currentState.Copy(); }
            private set { }
        }

        /// <summary>
        /// none means "use the environment in the config asset"; only the overload that takes
        /// overrideEnv sets it, and the value stays for later calls and for GetNeuronEnvironment.
        /// </summary>
        GGNeuronEnvironment _overrideEnvironment = GGNeuronEnvironment.none;

        /// <summary>
        /// Platform and id given to Initialize, kept until step 3.2 saves them through the DynamoDB
        /// component.
        /// </summary>
        AnalyticsPlatformData _analyticsPlatformData = new AnalyticsPlatformData() ;

        private void OnDisable()
        {
            if (retrieveConfigData_cor != null)
            {
                StopCoroutine(retrieveConfigData_cor);
            }
            if (waitForInitializationFinished_cor != null)
            {
                StopCoroutine(waitForInitializationFinished_cor);
            }
            if (waitForIdfaAndConfigDataRetrieving_cor != null)
            {
                StopCoroutine(waitForIdfaAndConfigDataRetrieving_cor);
            }
        }

        //Initialization

        /// <summary>
        /// Init Neuron
        /// </summary>
        /// <param name="analyticsPlatform">SDK Analytics on game client</param>
        /// <param name="id">Analytics Platform ID</param>
        /// <param name="overrideEnv">Override Environment</param>
        /// <param name="OnNeuronInitializationFinished">Neuron Initialization Finished Callback</param>
        public void Initialize(AnalyticsPlatform analyticsPlatform, string id, GGNeuronEnvironment overrideEnv, Action OnNeuronInitializationFinished = null)
        {
            // Stored before delegating, so the URL built in RetrieveNeuronConfigData uses the
            // override.
            _overrideEnvironment = overrideEnv;
            Initialize(analyticsPlatform, id, OnNeuronInitializationFinished);
        }

        public void Initialize(AnalyticsPlatform analyticsPlatform, string id, Action OnNeuronInitializationFinished = null)
        {
            GGNeuronDebug.Log("[GGNeuron] Plugin version: " + pluginVersion);

            // Without a config asset nothing can start, but the callback is still raised so the
            // caller is not left waiting.
            if (_neuronConfig == null)
            {
                GGNeuronDebug.LogError("[GGNeuron]neuron confing not assigned");
                _neuronInitializationFinishedCallback = OnNeuronInitializationFinished;
                RaiseOnInitializationFinished();
                return;
            }

            // Recreated if missing so the flag writes below cannot hit a null reference.
            if(_currentState == null)
            {
                _currentState = new GGNeuronState();
            }

            // Already available, or running in the editor with the editor switch off: finish at
            // once with no network work.
            if (IsNeuronAvailable() || (Application.isEditor && !_neuronConfig.EnabledOnUnityEditor))
            {
                _neuronInitializationFinishedCallback = OnNeuronInitializationFinished;
                RaiseOnInitializationFinished();
            }
            else
            {
                // A call made while startup is already running is ignored, and its callback is not
                // stored, so only the first caller's callback fires.
                if (_currentState.initializing == false)
                {
                    _neuronInitializationFinishedCallback = OnNeuronInitializationFinished;

                    _currentState.initializing = true;
                    // Each state is reset for this run; the idfa is marked IN_PROGRESS at once
                    // because its manager is started at the end of this block.
                    _currentState.identityAndCredentialsRetrieved = AsyncOperationState.NONE;
                    _currentState.neuronConfigDataRetrieved = AsyncOperationState.NONE;
                    _currentState.idfaRetrieved = AsyncOperationState.IN_PROGRESS;

                    _analyticsPlatformData.platform = analyticsPlatform;
                    _analyticsPlatformData.id = id;

                    // Started before any step so it is already polling when the step states
                    // change.
                    waitForInitializationFinished_cor = StartCoroutine(WaitForInitializationFinished());

                    // Runs once per object: a second Initialize after a failed run reuses the
                    // GGNeuronIdfa component added the first time instead of adding another.
                    if (_currentState.PreInitializationDone == false)
                    {
                        _currentState.PreInitializationDone = true;
                        PreInitialization();
                    }

                    // Stops a config download left over from an earlier run before a new one may
                    // start.
                    if (retrieveConfigData_cor != null)
                    {
                        StopCoroutine(retrieveConfigData_cor);
                    }

                    //Step 1 Initialization
                    waitForIdfaAndConfigDataRetrieving_cor = StartCoroutine(WaitForIdfaAndConfigDataRetrieving());
                    GGNeuronDebug.Log("[GGNeuron] Initialization launch Step 1");
                    // The local asset is used only inside the editor; device builds always
                    // download the config.
                    if (Application.isEditor && _neuronConfig.UseLocalConfigData)
                    {
                        UseLocalConfigData();
                    }
                    else
                    {
                        retrieveConfigData_cor = StartCoroutine(RetrieveNeuronConfigData());
                    }
                    // Its callback only ever sets idfaRetrieved to SUCCESS; the state stays
                    // IN_PROGRESS until that callback runs.
                    _idfaManager.Initialize(OnIdfaManagerInitializationFinished);
                }
            }
        }

        /// <summary>
        /// Must run before the _idfaManager.Initialize call at the end of Initialize, since it
        /// creates that component.
        /// </summary>
        private void PreInitialization()
        {
            GGNeuronDebug.Log("[GGNeuron] Doing Preinitialization");
            Amazon.UnityInitializer.AttachToGameObject(this.gameObject);

            _idfaManager = this.gameObject.AddComponent<GGNeuronIdfa>();
        }

        /// <summary>
        /// Assigns the asset by reference rather than copying it, and sets the state synchronously,
        /// so step 1.2 is already settled when the polling coroutine first checks it.
        /// </summary>
        private void UseLocalConfigData()
        {
            if(_localConfigData != null)
            {
                GGNeuronDebug.Log("[GGNeuron] Initialization Step 1.2 completed with local data");
                _neuronConfigData = _localConfigData;
                _currentState.neuronConfigDataRetrieved = AsyncOperationState.SUCCESS;
            }
            else
            {
                GGNeuronDebug.Log("[GGNeuron] Initialization Step 1.2 failed, you have selected " +
                    "\"use local config data\" but there is no local data assigned");
                _currentState.neuronConfigDataRetrieved = AsyncOperationState.ERROR;
            }
        }
        
        /// <summary>
        /// Polls once per frame until IsStableState reports true. If the service is then available
        /// it sends the analytics id, and the finished callback comes from OnAnalyticsIDSent; if
        /// not, the failing step has already raised it.
        /// </summary>
        private IEnumerator WaitForInitializationFinished()
        {
            do
            {
                yield return null;

            } while (!_currentState.IsStableState());

            if (IsNeuronAvailable())
            {
                SendAnalyticsID();
            }
            waitForInitializationFinished_cor = null;
        }
        /// <summary>
        /// Waits until both step-1 operations have settled as judged by
        /// IdfaAndConfigDataRetrievingFinished, then takes one of three paths: continue to step 2,
        /// stop because the service is switched off, or stop on failure.
        /// </summary>
        private IEnumerator WaitForIdfaAndConfigDataRetrieving()
        {
            do
            {
                yield return null;
            } while (!_currentState.IdfaAndConfigDataRetrievingFinished());

            // All four conditions must hold. For example, config SUCCESS with NeuronEnabled false
            // skips this branch and takes the "disabled" branch below. A failed download leaves
            // the config null, or holding an earlier value, and falls to the failure branch.
            if (_neuronConfigData != null && _neuronConfigData.NeuronEnabled && _currentState.idfaRetrieved == AsyncOperationState.SUCCESS
                && _currentState.neuronConfigDataRetrieved == AsyncOperationState.SUCCESS)
            {
                GGNeuronDebug.Log("[GGNeuron] Initialization Step 1 completed");

                //Step 2
                GetIdentityAndCredentials();
            }
            else if(_neuronConfigData != null && !_neuronConfigData.NeuronEnabled)
            {
                GGNeuronDebug.Log("[GGNeuron] Initialization cancelled due to Neuron is disabled");
                RaiseOnInitializationFinished();
            }
            else
            {
                GGNeuronDebug.Log("[GGNeuron] Initialization Step 1 failed, idfa state: " + _currentState.idfaRetrieved + 
                    " configData state: " + _currentState.neuronConfigDataRetrieved);
                RaiseOnInitializationFinished();
            }
            waitForIdfaAndConfigDataRetrieving_cor = null;
        }
        /// <summary>
        /// Downloads the remote config JSON; the URL uses the override environment when one was
        /// given to Initialize, otherwise the environment from the config asset.
        /// </summary>
        private IEnumerator RetrieveNeuronConfigData()
        {
            _currentState.neuronConfigDataRetrieved = AsyncOperationState.IN_PROGRESS;

            string configUrl = string.Empty;
            if (_overrideEnvironment != GGNeuronEnvironment.none)
            {
                configUrl = _neuronConfig.GetConfigUrl(_overrideEnvironment);
            }
            else
            {
                configUrl = _neuronConfig.GetConfigUrl();
            }

            UnityWebRequest webReq = UnityWebRequest.Get(configUrl);

            GGNeuronConfigData configDataRetrieved = null;

            yield return webReq.SendWebRequest();

            // On failure _neuronConfigData is left as it was, so it may still be null.
            if (webReq.isNetworkError || webReq.isHttpError)
            {
                GGNeuronDebug.Log("[GGNeuron] Initialization Step 1.2 failed with error: " + webReq.error);
                _currentState.neuronConfigDataRetrieved = AsyncOperationState.ERROR;
            }
            else
            {
                GGNeuronDebug.Log("[GGNeuron] Initialization Step 1.2 completed");
                // A fresh instance starts with the class's default field values; FromJsonOverwrite
                // replaces only fields whose keys appear in the JSON. A response without the
                // _neuronEnabled key therefore keeps the default true.
                configDataRetrieved = ScriptableObject.CreateInstance<GGNeuronConfigData>();
                JsonUtility.FromJsonOverwrite(webReq.downloadHandler.text, configDataRetrieved);
                _neuronConfigData = configDataRetrieved;
                _currentState.neuronConfigDataRetrieved = AsyncOperationState.SUCCESS;
            }
            retrieveConfigData_cor = null;
        }
        private void OnIdfaManagerInitializationFinished()
        {
            GGNeuronDebug.Log("[GGNeuron] Initialization Step 1.1 completed");
            _currentState.idfaRetrieved = AsyncOperationState.SUCCESS;
        }

        /// <summary>
        /// The idfa from step 1.1 serves as the login alias for the credentials provider.
        /// </summary>
        private void GetIdentityAndCredentials()
        {
            GGNeuronDebug.Log("[GGNeuron] Initialization launch Step 2");
            _currentState.identityAndCredentialsRetrieved = AsyncOperationState.IN_PROGRESS;

            _credentials = new GGNeuronCredentials(_idfaManager.Idfa, _neuronConfigData);
            _credentials.GetIdentityIdAsync(GetIdentityIdCallback);
        }

        /// <summary>
        /// Step 2.1. On success it chains straight into the credentials request; on error it marks
        /// the step ERROR and ends startup.
        /// </summary>
        private void GetIdentityIdCallback(Amazon.CognitoIdentity.AmazonCognitoIdentityResult<string> response)
        {
            if (response.Exception == null)
            {
                GGNeuronDebug.Log("[GGNeuron] Initialization Step 2.1 completed");
                _identityId = response.Response;
                _credentials.GetCredentialsAsync(GetCredentialsCallback);
            }
            else
            {
                GGNeuronDebug.Log("[GGNeuron] Initialization Step 2.1 failed with error: " + response.Exception.Message);
                _currentState.identityAndCredentialsRetrieved = AsyncOperationState.ERROR;
                RaiseOnInitializationFinished();
            }
        }
        /// <summary>
        /// Step 2.2. SUCCESS is set before the DynamoDB component exists. The finished callback is
        /// not raised here; it comes after the analytics id is sent.
        /// </summary>
        private void GetCredentialsCallback(Amazon.CognitoIdentity.AmazonCognitoIdentityResult<Amazon.Runtime.ImmutableCredentials> response)
        {
            if (response.Exception == null)
            {
                GGNeuronDebug.Log("[GGNeuron] Initialization Step 2.2 completed");
                _accessKey = response.Response.AccessKey;
                _secretKey = response.Response.SecretKey;
                _token = response.Response.Token;
                _currentState.identityAndCredentialsRetrieved = AsyncOperationState.SUCCESS;
                InitializeDynamoDB();
            }
            else
            {
                GGNeuronDebug.Log("[GGNeuron] Initialization Step 2.2 failed with error: " + response.Exception.Message);
                _currentState.identityAndCredentialsRetrieved = AsyncOperationState.ERROR;
                RaiseOnInitializationFinished();
            }
        }

        private void InitializeDynamoDB()
        {
            GGNeuronDebug.Log("[GGNeuron] Initialization launch Step 3.1");
            // Adds a new component each time this step succeeds; IsNeuronAvailable turns true only
            // once this field is assigned.
            _dynamoDBManger = this.gameObject.AddComponent<GGNeuronDynamo>();

            _dynamoDBManger.Initialize(_credentials, _neuronConfigData, _idfaManager.Idfa);
        }

        private void SendAnalyticsID()
        {
            GGNeuronDebug.Log("[GGNeuron] Initialization launch Step 3.2");
            _dynamoDBManger.SaveAnalyticsID(_analyticsPlatformData, OnAnalyticsIDSent);
        }

        /// <summary>
        /// The finished callback is raised whether or not the save succeeded.
        /// </summary>
        private void OnAnalyticsIDSent(bool success)
        {            
            RaiseOnInitializationFinished();
        }

        /// <summary>
        /// Clears the initializing flag, so a later Initialize call can start a new run.
        /// </summary>
        public void RaiseOnInitializationFinished()
        {
            _currentState.initializing = false;
            if (_neuronInitializationFinishedCallback != null)
            {
                _neuronInitializationFinishedCallback();
            }
        }

        /// <summary>
        /// An override wins. With no override and no config asset this returns none.
        /// </summary>
        public GGNeuronEnvironment GetNeuronEnvironment()
        {
            if(_neuronConfig != null && _overrideEnvironment == GGNeuronEnvironment.none)
            {
                return _neuronConfig.NeuronEnvironmet;
            }
            return _overrideEnvironment;
        }

        public bool IsDebugEnable()
        {
            if (IsNeuronAvailable())
            {
                return _neuronConfigData.DebugEnabled;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Saves through the DynamoDB component when available; otherwise it reports false at once
        /// and does not store the JSON.
        /// </summary>
        public void SaveGameJson(string json, Action<bool> callback = null)
        {
            if (IsNeuronAvailable())
            {
                _dynamoDBManger.SaveClientJson(json, callback);
            }
            else
            {
                if (callback != null)
                {
                    callback(false);
                }
            }
        }

        /// <summary>
        /// In a device build the editor check always passes. In the editor it passes only with
        /// EnabledOnUnityEditor set, so with that flag off this is false even if every other
        /// condition holds.
        /// </summary>
        public bool IsNeuronAvailable()
        {
            bool neuronEditorBypass = (!Application.isEditor) 
                || (Application.isEditor && _neuronConfig != null && _neuronConfig.EnabledOnUnityEditor);

            return _neuronConfig != null
                && _neuronConfigData != null
                && _dynamoDBManger != null
                && neuronEditorBypass
                && _neuronConfigData.NeuronEnabled
                && _currentState.identityAndCredentialsRetrieved == AsyncOperationState.SUCCESS;
        }

        public bool MustRefreshCachedUserData()
        {
            return IsNeuronAvailable() && _dynamoDBManger.MustRefreshCachedData();
        }

        /// <summary>
        /// The callback is kept in one field, so a second call before the first sync ends replaces
        /// it, and both completions report to the newer callback.
        /// </summary>
        public void RefreshUserData(Action<bool> callback = null)
        {
            if (IsNeuronAvailable())
            {
                _refreshUserDataCallback = callback;
                _dynamoDBManger.SyncPlayerData(false, OnUserDataRefreshed);
            }
            else if (callback != null)
            {
                callback(false);
            }            
        }

        /// <summary>
        /// Passes only the success flag on; the player data and new-user flag are dropped.
        /// </summary>
        private void OnUserDataRefreshed(bool success, GGNeuronPlayerData playerdata, bool newUser)
        {
            if(_refreshUserDataCallback != null)
            {
                _refreshUserDataCallback(success);
            }
        }

        /// <summary>
        /// Reads the server data synchronously from the DynamoDB component; any payment count above
        /// zero counts as a payer.
        /// </summary>
        public bool IsPayer()
        {
            if (!IsNeuronAvailable())
            {
                return false;
            }
            return _dynamoDBManger.GetServerData().numPayments > 0;
        }

        /// <summary>
        /// Calls the callback synchronously with false when unavailable; otherwise it is called
        /// later, with false on a failed read.
        /// </summary>
        public void IsPayerAsync(Action<bool> callback)
        {
            if (!IsNeuronAvailable())
            {
                callback(false);
            }
            else
            {
                _dynamoDBManger.GetServerDataAsync((bool success, GGNeuronServerData serverData) =>
                {
                    if (!success)
                    {
                        callback(false);
                    }
                    else
                    {
                        callback(serverData.numPayments > 0);
                    }
                });
            }            
        }

        /// <summary>
        /// Returns 0 when unavailable, which callers cannot tell apart from a player with no
        /// payments.
        /// </summary>
        public int GetNumPayments()
        {
            if (!IsNeuronAvailable())
            {
                return 0;
            }
            return _dynamoDBManger.GetServerData().numPayments;
        }

        /// <summary>
        /// Same pattern as IsPayerAsync, reporting 0 when unavailable or when the read fails.
        /// </summary>
        public void GetNumPaymentsAsync(Action<int> callback)
        {
            if (!IsNeuronAvailable())
            {
                callback(0);
            }
            else
            {
                _dynamoDBManger.GetServerDataAsync((bool success, GGNeuronServerData serverData) =>
                {
                    if (!success)
                    {
                        callback(0);
                    }
                    else
                    {
                        callback(serverData.numPayments);
                    }
                });
            }
        }

        public void TestSaveJson(string json)
        {
            SaveGameJson(json);
        }

        private void onUserSyncFinished(bool success, GGNeuronPlayerData playerData, bool newUser)
        {
            GGNeuronDebug.Log(playerData.ToString());

        }

        /// <summary>
        /// Saves the given id under a fixed analytics platform with no completion callback, and
        /// does nothing when the service is unavailable.
        /// </summary>
        public void testSendAnalyticsID(string id)
        {
            if (IsNeuronAvailable())
            {
                AnalyticsPlatformData dat = new AnalyticsPlatformData();
                dat.platform = AnalyticsPlatform.DeltaDNA;
                dat.id = id;
                _dynamoDBManger.SaveAnalyticsID(dat, null);
            }
        }
    }
}
