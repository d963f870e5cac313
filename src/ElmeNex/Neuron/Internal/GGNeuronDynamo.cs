/*
 * Reads and writes the current player's DynamoDB record, keyed by the Cognito identity id, and
 * keeps a time-limited in-memory copy. Initialize must run first; it supplies the credentials, the
 * config (region, table name, cache lifetime) and the IDFA. SyncPlayerData is the shared entry
 * point: it either reuses the cache or reloads the record, then rebuilds the parsed server data
 * from serverJson. The save methods sync first, change one field of the cached record, and upload
 * the whole record.
 */
using UnityEngine;
using System;

using Amazon;
using Amazon.CognitoIdentity;
using Amazon.DynamoDBv2;
using Amazon.DynamoDBv2.Model;
using Amazon.DynamoDBv2.DataModel;
using UnityEngine.Events;
using ElmeNex.Neuron.Internal;

namespace ElmeNex.Neuron.Internal {
    public class GGNeuronDynamo : MonoBehaviour
    {
        private GGNeuronConfigData _neuronConfigData;
        /// <summary>
        /// Starts empty and is replaced on every successful reload. Before the first sync, this is
        /// what GetServerData returns.
        /// </summary>
        private GGNeuronServerData _cachedServerData = new GGNeuronServerData();

        private AmazonDynamoDBClient _clientDDB;
        private DynamoDBContext _context;
        /// <summary>
        /// Created lazily from _clientDDB, so it must not be first read before Initialize has built
        /// the client.
        /// </summary>
        private DynamoDBContext context
        {
            get
            {
                if (_context == null)
                {
                    _context = new DynamoDBContext(_clientDDB);
                }
                return _context;
            }
        }
        private DynamoDBOperationConfig _ddbOperationConfig;
        /// <summary>
        /// The table override is reapplied on every access, so the config's table name replaces the
        /// one in the class attribute once config data is set.
        /// </summary>
        private DynamoDBOperationConfig ddbOperationConfig
        {
            get 
            {
                if (_ddbOperationConfig == null)
                {
                    _ddbOperationConfig = new DynamoDBOperationConfig();
                }
                if(_neuronConfigData != null)
                {
                    _ddbOperationConfig.OverrideTableName = _neuronConfigData.DDBTableName;
                }
                return _ddbOperationConfig; 
            }
        }

        private GGNeuronCredentials _credentials;
        private string _idfa;

        // Cached data
        private GGNeuronPlayerData _cachedPlayerData;
        /// <summary>
        /// Stays at default(DateTime) until the first load, so the first MustRefreshCachedData
        /// check sees a huge age and reloads.
        /// </summary>
        private DateTime timeDataCached;


        public void Initialize(GGNeuronCredentials credentials, GGNeuronConfigData neuronConfigData, string idfa)
        {
            _credentials = credentials;
            _neuronConfigData = neuronConfigData;
            _idfa = idfa;

            // The client uses the Cognito identity region from config for DynamoDB as well.
            _clientDDB = new AmazonDynamoDBClient(credentials, _neuronConfigData.CognitoIdentityRegion);

            GGNeuronDebug.Log("[GGNeuron] [GGNeuronDynamo] DynamoDB Initialized");
        }

        public void SaveClientJson(string json, Action<bool> callback = null)
        {
            // Uses the cache when it is fresh. The whole cached record is then uploaded, so its
            // other fields are written back as they were last read.
            SyncPlayerData(false, (success, playerdata, newUser) =>
            {
                if(success)
                {
                    _cachedPlayerData = playerdata;
                    _cachedPlayerData.clientJson = json;

                    UploadPlayerData(_cachedPlayerData, callback);
                }
                else
                {
                    callback?.Invoke(success);
                }
            });
        }
        public void SaveAnalyticsID(AnalyticsPlatformData apd, Action<bool> callback = null)
        {
            SyncPlayerData(true, (success, playerdata, newUser) =>
            {
                if(success)
                {
                    // A record that does not exist yet is always uploaded, even when the ID list
                    // needs no change.
                    bool uploadRequired = newUser;
                    _cachedPlayerData = playerdata;

                    string updatedJson = _cachedPlayerData.analyticsIDsJson;
                    // Anything that is not a JSON array ending in an object is replaced by a
                    // one-element array holding this entry.
                    if(string.IsNullOrEmpty(updatedJson) || !OptimizedEndsWithAux(updatedJson, "}]"))
                    {
                        uploadRequired = true;
                        updatedJson = "[" + JsonUtility.ToJson(apd) + "]";
                    }
                    else if(!updatedJson.Contains(apd.id))
                    {
                        uploadRequired = true;
                        // Inserts before the closing bracket, so "[X]" becomes "[X,Y]". The
                        // duplicate check is a plain substring search on the whole JSON text.
                        updatedJson = updatedJson.Insert(updatedJson.Length - 1, "," + JsonUtility.ToJson(apd));
                    }

                    if(uploadRequired)
                    {
                        _cachedPlayerData.analyticsIDsJson = updatedJson;
                        UploadPlayerData(_cachedPlayerData, callback);
                    }
                    else
                    {
                        callback?.Invoke(true);
                    }
                }
                else
                {
                    callback?.Invoke(false);
                }
            });
        }
        /// <summary>
        /// The callback receives success, the record and whether the record was created locally
        /// because none existed on the server. A new record is not saved here; only a later upload
        /// stores it.
        /// </summary>
        public void SyncPlayerData(bool forceRefreshCache, Action<bool, GGNeuronPlayerData, bool> callback)
        {
            
            // Restore from the server
            if (forceRefreshCache || MustRefreshCachedData())
            {
                // Loads the item whose hash key is the identity id from the login response, using
                // the table chosen by ddbOperationConfig.
                context.LoadAsync<GGNeuronPlayerData>(_credentials.PostLoginResponse.cognitoIdentity[GGNeuronCredentials.KEY_IDENTITY_ID], ddbOperationConfig, (playerResult) =>
                {
                    bool newUser = false;
                    if (playerResult.Exception == null)
                    {
                        if (playerResult.Result != null)
                        {
                            _cachedPlayerData = playerResult.Result;
                        }
                        else
                        {
                            newUser = true;
                            CreateNewPlayerData();
                        }

                        // The timestamp and server data are refreshed only on a successful load.
                        // After a failure the old cache and timestamp stay, so the next call
                        // retries.
                        timeDataCached = DateTime.Now;
                        _cachedServerData = new GGNeuronServerData();
                        // With no serverJson, the fresh default GGNeuronServerData is kept
                        // (numPayments 0).
                        if (!String.IsNullOrEmpty(_cachedPlayerData.serverJson))
                        {
                            JsonUtility.FromJsonOverwrite(_cachedPlayerData.serverJson, _cachedServerData);
                        }
                        
                    }

                    // On failure this passes whatever record was cached before, possibly null,
                    // with newUser false.
                    callback?.Invoke(playerResult.Exception == null, _cachedPlayerData, newUser);

                });
            }
            else
            {
                GGNeuronDebug.Log("[GGNeuron] [GGNeuronDynamo] Avoid SyncPlayer, cached data returned");
                // Cache path: success only means a record is held in memory.
                callback(_cachedPlayerData != null, _cachedPlayerData, false);
            }
        }
        public GGNeuronServerData GetServerData()
        {
            return _cachedServerData;
        }
        public void GetServerDataAsync(System.Action<bool, GGNeuronServerData> callback)
        {
            SyncPlayerData(false,(success , playerData, newUser)=>
            {
                // Passes the cached server data even when the sync failed; in that case it is the
                // previous or default value.
                callback(success, _cachedServerData);
            });
        }
        // Core methods


        public bool MustRefreshCachedData()
        {
            bool refresh = false;
            
            if(!refresh)
            {
                // Reads _neuronConfigData, so this throws if called before Initialize. For
                // example, with a 30-minute lifetime, a copy cached 31 minutes ago is reloaded.
                TimeSpan timedif = DateTime.Now.Subtract(timeDataCached);
                refresh = timedif.TotalMinutes > _neuronConfigData.CacheExpiredTimeInMinutes;
            }
            
            return refresh;
        }

        private bool OptimizedEndsWithAux(string a, string b)
        {
            
            int i = a.Length - 1;
            int j = b.Length - 1;
            for (; i >= 0 && j >= 0 && a[i] == b[j]; i--, j--) ;
            
            // Walks both strings backwards while the characters match. For a = "[{..}]" and b =
            // "}]", j drops below 0 with a at least as long as b, so the result is true.
            return (j < 0 && a.Length >= b.Length) || (i < 0 && b.Length >= a.Length);
        }

        /// <summary>
        /// Builds the record in memory only, with the identity id as the key and the IDFA from
        /// Initialize.
        /// </summary>
        private void CreateNewPlayerData()
        {

            _cachedPlayerData = new GGNeuronPlayerData();
            _cachedPlayerData.id = _credentials.GetIdentityId();
            _cachedPlayerData.idfa = _idfa;
        }
        private void UploadPlayerData(GGNeuronPlayerData playerData, Action<bool> callback)
        {
            // Upload and save the updated version
            DynamoDBContext ddbContext = new DynamoDBContext(_clientDDB);
            // Saves through a new context each time and reports success as the absence of an
            // exception.
            ddbContext.SaveAsync<GGNeuronPlayerData>(playerData, ddbOperationConfig, (result) =>
            {
                if (result.Exception == null)
                {
                    GGNeuronDebug.Log("[GGNeuron] [GGNeuronDynamo] data uploaded");
                }
                else
                {
                    GGNeuronDebug.Log("[GGNeuron] [GGNeuronDynamo] upload failed " + result.Exception.Message);
                }

                callback?.Invoke(result.Exception == null);
            });
        }

        /// <summary>
        /// Writes a sample record for the current identity: fixed clientJson text and server data
        /// with numPayments set to 2.
        /// </summary>
        public void TestLoadExampleData(string idfa, bool isPayer)
        {
            GGNeuronPlayerData data = new GGNeuronPlayerData();
            data.idfa = idfa;
            data.clientJson = "ola k ase";
            data.id = _credentials.PostLoginResponse.cognitoIdentity[GGNeuronCredentials.KEY_IDENTITY_ID];
            GGNeuronServerData serverData = new GGNeuronServerData();
            serverData.numPayments = 2;
            data.serverJson = JsonUtility.ToJson(serverData);

            UploadPlayerData(data, OnTestPlayerUploaded);
        }

        private void OnTestPlayerUploaded(bool success)
        {
        }

    }

}
