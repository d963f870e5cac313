using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using Newtonsoft.Json;
using Priravex.Common;
using TelleFen;
using System;
using UnityEngine.Networking;
using System.IO;
#if UNITY_IOS || UNITY_IPHONE
using UnityEngine.iOS;
#endif
namespace Priravex.BSM
{
    public class RemoteConfigManagerImpl : Manager
    {
		public static RemoteConfigManagerImpl instance { get { return Singleton<RemoteConfigManagerImpl>.instance; } }
		// Protected Constants
		protected const string REMOTE_CONFIG_URL 			= "https://config.example/gameConfig.json";
		protected const string REMOTE_CONFIG_IOS_URL 		= "https://config.example/gameConfig.json";

		protected const string PREF_LOCAL_CONFIG_DATA 		= "local_config";

		protected const string COMPANY_FOLDER_PATH 			= "/com.elmenex.bubblechef";
		protected const string BANNER_FOLDER_PATH  			= "/com.elmenex.bubblechef/bannerImages";

		// Public variables
		public float ConnectionTimeout = 5.0f;
		public bool useTestRemoteBonfig;
		public RemoteConfigTest testRemoteConfig;

        // Events
        public static event Action<RemoteConfigData>    OnLocalDataLoaded;          // Event fired when the Local Config file is loaded
        public static event Action<RemoteConfigData>    OnRemoteDataLoaded;         // Event fired when the Remote Config file is loaded
        public static event Action<RemoteConfigData>    OnConfigDataLoaded;         // Event fired when the ConfigManager is initialized and it is ready to be used (After Local and remote files are loaded, and merged)
        public static event Action<bool, string>        OnRemoteVersionNewer;       // Event fired when the the Remote Config file contains a minimum version newer than the Application Version


        #region Properties

        /// <summary>
        /// Sets if the manager has been loaded
        /// </summary>
        /// <value>if is initialized.</value>
        public bool IsLoaded
        {
            get;
            protected set;
        }


        /// <summary>
        /// Gets the config data.
        /// </summary>
        /// <value>The config data.</value>
        public RemoteConfigData ConfigData
        {
            get
            {
                if (IsInitialized && IsLoaded)
                {
                    return remoteData;
                }
                else
                {
                    return new RemoteConfigData();
                }

            }
        }

        #endregion

        // Protected Variables
        protected RemoteConfigData localData;
        protected RemoteConfigData remoteData;
        protected RemoteSpecialOfferData remoteSpecialOffers;
		protected string selectedABTest;

		#region Initialization

		/// <summary>
		/// Performs Custom initialization
		/// Custom Actions performed after initialize.
		/// </summary>
		protected override void InitActions (bool forceInit)
		{
			base.InitActions (forceInit);

			IsLoaded = false;

			loadLocalConfigData();

            if (useTestRemoteBonfig)
            {
                remoteData = testRemoteConfig.RemoteConfig;
            }
            else
            {
                loadRemoteConfigData();
            }

        }

        #endregion

        #region Loading Logic


        /// <summary>
        /// Syncs the local and remote configs
		/// NOTE: 	In the future If specific data (not the full object) needs to be merged/syncked. Just add remote remoteVersion field in the specific object 
		/// 		and check it against the lovcal version. Only swap local-remote objects when remote is newer
        /// </summary>
        protected void sync()
		{

			// Check remoteData null. Can happen if remote url cannot be reached.
			if (remoteData == null) 
			{
				remoteData = new RemoteConfigData ();
			}

			if (localData != null) 
			{
				// Parse both versions as integers. A version that cannot be parsed counts as 0.

				int localVersion = 0;
				int remoteVersion = 0;

				if (!string.IsNullOrEmpty (localData.version)) 
				{
					try
					{
						localVersion = int.Parse (localData.version);

					}catch(Exception e)
					{
						Debug.LogException (e);
						localVersion = 0;
					}
				}

				if (!string.IsNullOrEmpty (remoteData.version)) 
				{
					try
					{
						remoteVersion = int.Parse (remoteData.version);

					}catch(Exception e)
					{
						Debug.LogException (e);
						remoteVersion = 0;
					}
				}

                if (localVersion > remoteVersion)
                {
                    Debug.Log("[" + GetType().Name + "] Local config data is newer. Ignoring remote data");
                    remoteData = localData;
                }
                else if (remoteVersion > localVersion)
                {

					// Check for min version.
					// The idea is to check the Remote data min version and lock the app 
					// so players are forced to update from the Stoer

					System.Version remoteMinVersion;
					System.Version currentVersion;

					try
					{
						remoteMinVersion = new System.Version(remoteData.minVersion);
					}
					catch(Exception e)
					{
						Debug.LogException (e);
						remoteMinVersion = null;
					}

					try
					{
						currentVersion = new System.Version(Application.version);
					}
					catch(Exception e)
					{
						Debug.LogException (e);
						currentVersion = null;
					}

					// Compare Versions and check if correct
					if (remoteMinVersion != null && currentVersion != null && remoteMinVersion > currentVersion) 
					{
						// The game must be forced to update, notify Game Manager
						if (OnRemoteVersionNewer != null) 
						{
							// Get the store url: the config holds only the Android store's, so iOS devices get none
							string url = string.Empty;

							 url = Application.platform == RuntimePlatform.IPhonePlayer ? string.Empty : remoteData.androidStoreUrl;

							OnRemoteVersionNewer(remoteData.forceUpdate, url);
						}

						// Set the local data as current. Remote data NOT used 
						Debug.Log("[" + GetType().Name + "] Remote config Min Version is newer than current app version. Ignoring remote data.");

						remoteData = localData;
					} 
					else 
					{
						
						// remote data seems to be ok.
						Debug.Log("[" + GetType().Name + "] Remote config data is newer. syncing data...");

					}


                }
                else
                {
                    Debug.Log("[" + GetType().Name + "] Local Config Data is up-to-date.");
                    remoteData = localData;
                }
			}
			else
			{
				Debug.Log("[" + GetType().Name + "] There is no local config data. Saving remote config data.");
			}
        }


        /// <summary>
        /// Loads the remote configuration data.
        /// </summary>
        protected RemoteConfigData loadRemoteConfigData()
        {

            RemoteConfigData config = null;

			if (remoteData == null) 
			{
				remoteData = new RemoteConfigData ();
			}

			string remoteUrl = REMOTE_CONFIG_URL;

            StartCoroutine( loadAndSyncRemoteData(remoteUrl));

            return config;
        }

        /// <summary>
        /// Loads the local configuration data.
        /// </summary>
        protected RemoteConfigData loadLocalConfigData()
        {

            RemoteConfigData config = null;

			if (localData == null) 
			{
				localData = new RemoteConfigData ();
			}

			string jsonfile = PlayerPrefs.GetString(PREF_LOCAL_CONFIG_DATA, string.Empty);

			if (!string.IsNullOrEmpty (jsonfile)) 
			{
				localData = JsonConvert.DeserializeObject<RemoteConfigData>(jsonfile);
			}
			else
			{
				Debug.LogError("[" + GetType().Name + "] Unable to get local data. Using default.");
			}

            // Notify local data loading
            notifyLocalDataLoaded(localData);
          
            return config;

        }

        /// <summary>
        /// Loads the remote data coroutine.
        /// </summary>
        /// <returns>The remote data coroutine.</returns>
        /// <param name="remoteUrl">Remote URL.</param>
        protected IEnumerator loadRemoteDataCoroutine(string remoteUrl)
        {

            if (!string.IsNullOrEmpty(remoteUrl))
            {
                WWW www = new WWW(remoteUrl);

                float elapsedTime = 0.0f;
                bool timedOut = false;

                while (!www.isDone)
                {
                    elapsedTime += Time.deltaTime;

                    // Manage connection timeout
                    if (elapsedTime >= ConnectionTimeout)
                    {
                        timedOut = true;
                        break;
                    }

                    yield return null;
                }

                // Check for errors and timeouts
                if (!www.isDone ||
                    !string.IsNullOrEmpty(www.error ) || 
                    timedOut ) 
                {
					// The data is not loaded. If local file has been loaded, then set the local data
					// This is the fallback mechanism

                    if (timedOut)
                    {
                        Debug.LogError("[" + GetType().Name + "] Unable to get remote data from " + remoteUrl + ". Error: Connection Timeout");
                    }
                    else
                    {
						Debug.LogError("[" + GetType().Name + "] Unable to get remote data from " + remoteUrl + ". Error: " + www.error);
                    }

					if(localData != null)
					{
						Debug.LogWarning("[" + GetType().Name + "] Using local data.");
						remoteData = localData;
					}else
					{
						Debug.LogWarning("[" + GetType().Name + "] Unable to get local data. Using default.");
					}

                }else
                {
                    // If OK, load config file from remote URL
                    string text = www.text;

                    if (!string.IsNullOrEmpty(text))
                    {
                        remoteData = JsonConvert.DeserializeObject<RemoteConfigData>(text);

                    }
                }
            }
        }

        /// <summary>
        /// Loads and syncs remote and local data
        /// </summary>
        /// <returns>The and sync remote data.</returns>
        /// <param name="remoteUrl">Remote URL.</param>
        protected IEnumerator loadAndSyncRemoteData(string remoteUrl)
        {
            if (!string.IsNullOrEmpty(remoteUrl))
            {

                yield return StartCoroutine(loadRemoteDataCoroutine (remoteUrl));

                // After loading syncs with Local Config data
                if (remoteData != null)
                {

                    // Get ABTest url if applies
                    string url = getABTestUrl(remoteData);

                    // As soon as the remote data is loaded and the ones form ABTest.
                    // We can sync local and remote. Then Fire event.
                    if (!string.IsNullOrEmpty(url))
                    {
                        // If using AB Test. Load data again.
                        yield return StartCoroutine(loadRemoteDataCoroutine(url));
                    }
                    sync();

                    if (remoteData.specialOfferEnable)
                    {
                        loadSpecialOffers();
                    }

                    // Save Remote Data for future use.
                    saveRemoteData();

                    notifyRemoteDataLoaded(remoteData);
                }

                yield return new WaitForEndOfFrame();
               
                IsLoaded = true;
                notifyConfigDataLoaded();

                yield return null;
             
            }
            else
            {
				Debug.LogError("[" + GetType().Name + "] Unable to get remote data from " + remoteUrl + ". Using Local data. Error: NULL or EMPTY URL");

                if (localData != null)
                {
                    Debug.LogWarning("[" + GetType().Name + "] Using local data.");
                    remoteData = localData;
                }
                else
                {
                    Debug.LogWarning("[" + GetType().Name + "] Unable to get local data. Using default.");
                }
                IsLoaded = true;

                notifyConfigDataLoaded();

                yield return null;
            }

        }

        /// <summary>
        /// Saves the remote data.
        /// </summary>
        protected void saveRemoteData()
        {
            if (remoteData != null)
            {
                PlayerPrefs.SetString(PREF_LOCAL_CONFIG_DATA, JsonConvert.SerializeObject(remoteData));
            }
        }

        /// <summary>
        /// Gets the id of the selected AB test group, or "None".
        /// </summary>
        /// <returns>The remote config id.</returns>
		public string GetRemoteconfigId()
		{
			string id = "None";

			if (!string.IsNullOrEmpty (selectedABTest)) 
			{
				id = selectedABTest;
			} 

			return id;
		}

        public RemoteLevelsConfigData GetRemoteLevelsConfig()
        {
            RemoteLevelsConfigData config = null;

			if (remoteData != null && remoteData.levels != null)
            {
				config = remoteData.levels;
            }
            else
            {
                Debug.LogWarning("[RemoteConfigManager] RemoteConfigData is null or is not initialized. Please check remote config initialization");
            }

            return config;
        }
        /// <summary>
        /// Returns the level Difficulty stored on the Remote Config file for a given level ID. If no entry in the remote file returns -1
        /// Remote difficulty settings override local difficulty settings on the Game DB.
        /// </summary>
        /// <param name="levelId">Level identifier.</param>
        public int GetRemoteLevelDifficulty(string levelId)
        {
            int levelDifficulty = -1;

            RemoteLevelsConfigData remoteLevelConfig = GetRemoteLevelsConfig();

            if (remoteLevelConfig != null && remoteLevelConfig.levelList != null && remoteLevelConfig.levelList.Count > 0)
            {
                foreach (RemoteLevelsConfigData.RemoteLevelConfigData cfg in remoteLevelConfig.levelList)
                {
                    if (cfg.id.Equals(levelId))
                    {
                        levelDifficulty = cfg.difficulty;
                        break;
                    }
                }
            }

            return levelDifficulty;
        }

        /// <summary>
        /// Returns the Remote Stage ID for a given level Id. If the stage has been set on the remote config file. Fallback to Game DB
        /// NOTE: REMOTE stage override local stage by id. Check it contains a Valid winConditionArbiterId or a valid rewardArbiterId
        /// </summary>
        /// <returns>The remote level config.</returns>
        public string GetRemoteStageId(string levelId)
        {
            string levelStageId = string.Empty;

            RemoteLevelsConfigData remoteLevelConfig = GetRemoteLevelsConfig();

            if (remoteLevelConfig != null && remoteLevelConfig.levelList != null && remoteLevelConfig.levelList.Count > 0)
            {
                foreach (RemoteLevelsConfigData.RemoteLevelConfigData cfg in remoteLevelConfig.levelList)
                {
                    if (cfg.id.Equals(levelId))
                    {
                        if (cfg.stageId != null && cfg.stageId.Length > 0)
                        {
                            // check game db for the stage ID
                            if (Singleton<DataManagerImpl>.instance.GetStageData(cfg.stageId) != null)
                            {
                                levelStageId = cfg.stageId;
                            }
                            else
                            {
                                Debug.LogError("[RemoteConfigManagerImpl] Remote win stage ID: " + cfg.stageId + " is not in the GameDB. Check remote config file and fix it");
                            }
                        }
                    }
                }
            }


            return levelStageId;
        }

		/// <summary>
		/// Returns the Remote win Conditions for a given level Id. If it has been set on the remote config file
		/// NOTE: REMOTE winconditions ARE NOT Merged with local Win conditions. For the given level ID, if there are
		/// remote win conditions, they will override local ones.
		/// </summary>
		/// <returns>The remote level config.</returns>
		public List<LevelWinConditionData> GetRemoteWinConditionLevelsConfig(string levelId)
		{
            List<LevelWinConditionData> winConditions = null;

            RemoteLevelsConfigData remoteLevelConfig = GetRemoteLevelsConfig();

			if (remoteLevelConfig != null && remoteLevelConfig.levelList != null && remoteLevelConfig.levelList.Count > 0) 
			{
				foreach (RemoteLevelsConfigData.RemoteLevelConfigData cfg in remoteLevelConfig.levelList) 
				{
					if (cfg.id.Equals (levelId))
					{
                        List<LevelWinConditionData> remoteWinConditions = cfg.winConditions;

                        if (remoteWinConditions != null && remoteWinConditions.Count > 0)
                        {
                            bool isValid = true;

                            // Ensure every remote win condition has an entry in the game db
                            foreach (LevelWinConditionData winCond in remoteWinConditions)
                            {
                                if (Singleton<DataManagerImpl>.instance.GetWinConditionData(winCond.id) == null)
                                {
                                    isValid = false;
                                    Debug.LogError("[RemoteConfigManagerImpl] Remote win condition ID: " + winCond.id + " is not in the GameDB. Check remote config file and fix it");
                                }
                            }


                            // Winconditions are valid.
                            if (isValid)
                            {
                                winConditions = remoteWinConditions;
                            }
                        }
						break;
					} 
				}
			}
            
            return winConditions;
		}

        /// <summary>
        /// Returns the Remote Lose Conditions for a given level Id. If it has been set on the remote config file
        /// NOTE: REMOTE LOSEconditions ARE NOT Merged with local LOSE conditions. For the given level ID, if there are
        /// remote LOSE conditions, they will override local ones.
        /// </summary>
        /// <returns>The remote level config.</returns>
        public List<LevelLoseConditionData> GetRemoteLoseConditionLevelsConfig(string levelId)
        {
            List<LevelLoseConditionData> loseConditions = null;

            RemoteLevelsConfigData remoteLevelConfig = GetRemoteLevelsConfig();

            if (remoteLevelConfig != null && remoteLevelConfig.levelList != null && remoteLevelConfig.levelList.Count > 0)
            {
                foreach (RemoteLevelsConfigData.RemoteLevelConfigData cfg in remoteLevelConfig.levelList)
                {
                    if (cfg.id.Equals(levelId))
                    {
                        List<LevelLoseConditionData> remoteLoseConditions = cfg.loseConditions;

                        if (remoteLoseConditions != null && remoteLoseConditions.Count > 0)
                        {

                            bool isValid = true;

                            // Ensure every remote lose condition has an entry in the game db
                            foreach (LevelLoseConditionData loseCond in remoteLoseConditions)
                            {
                                if (Singleton<DataManagerImpl>.instance.GetLoseConditionData(loseCond.id) == null)
                                {
                                    isValid = false;
                                    Debug.LogError("[RemoteConfigManagerImpl] Remote Lose condition ID: " + loseCond.id + " is not in the GameDB. Check remote config file and fix it");
                                }
                            }


                            // Loseconditions are valid.
                            if (isValid)
                            {
                                loseConditions = remoteLoseConditions;
                            }
                        }
                        break;
                    }
                }
            }

            return loseConditions;
        }

        /// <summary>
        /// Gets the AB test url.
        /// </summary>
        /// <returns>The AB test url.</returns>
        /// <param name="remoteData">Remote data.</param>
        protected string getABTestUrl(RemoteConfigData remoteData)
        {
			string url = null;

			if (remoteData != null && remoteData.abtest != null )
			{
				List<ABTestConfigFileTestGroupData> playerGroups = getPlayerGroups ();
				List<ABTestConfigFileTestGroupData> groups = getABTestGroups (remoteData.abtest);

				List<ABTestConfigFileTestGroupData> finalGroups = new List<ABTestConfigFileTestGroupData> ();

				// Check Groups list is not null
				if (groups != null && groups.Count > 0) 
				{
					// Now check the correct group for given test
					foreach (ABTestConfigFileTestGroupData testGroup in groups) 
					{
						if (testGroup != null) 
						{
							bool found = false;

							// If playerGroups is not null Check the player groups first.
							// This way players once insterted in a group will use always the same version
							if (playerGroups != null && playerGroups.Count > 0) 
							{
								foreach (ABTestConfigFileTestGroupData playerGroup in playerGroups) 
								{
									if (playerGroup != null && playerGroup.testId.Equals (testGroup.testId)) 
									{
										finalGroups.Add (playerGroup);
										found = true;
										break;
									}
								}
							}

							// If not found in the player data, add it
							if (!found) 
							{
								finalGroups.Add (testGroup);
							}
						}
					}
				}



				url = getABTestGroupsUrl (finalGroups, remoteData.abtest);

				if (!string.IsNullOrEmpty (url)) 
				{
					saveABTestGroups (finalGroups);
				}
			}

			return url;
        }


		/// <summary>
		/// Gets the current player AB test groups (if any)
		///
		/// </summary>
		/// <returns>The player groups.</returns>
		protected List<ABTestConfigFileTestGroupData> getPlayerGroups()
		{
			PlayerABTestData data =  Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerABTestData();

			return data != null ? data.groups: null;
		}
			
		protected List<ABTestConfigFileTestGroupData> getABTestGroups(RemoteABTestConfigData abTestData)
		{
			List<ABTestConfigFileTestGroupData> groups = new List<ABTestConfigFileTestGroupData>();

			// Factor the existing weights per group
			if (abTestData != null && abTestData.tests != null && abTestData.tests.Count > 0) 
			{	
				foreach(ABTestData testData in abTestData.tests)
				{
					if(testData != null && testData.groups != null && testData.groups.Count > 0)
					{
						// Get test ID and selected group
						string testId = testData.id;
						string groupId = null;

						// calculate the total weight first
						float totalWeight = 0f;

						foreach (ABTestGroupData group in testData.groups) 
						{
							if (group != null) 
							{
								totalWeight += group.weight;
							}
						}

                        // Get a random number among all the weights of all the groups
						float randomValue = UnityEngine.Random.Range(0f, totalWeight);

                        // Subtract the weight of each group from the random number until <= 0.0 
                        // This way the % of players is the same as configured on the weight of each group 
						foreach(ABTestGroupData group in testData.groups)
						{
							if(group != null)
							{
								randomValue -= group.weight;
							}

							if(randomValue <= 0.0f)
							{
								groupId = group.id;
								break;
							}
						}

						// Store the test and selected group
						if (!string.IsNullOrEmpty (groupId) && !string.IsNullOrEmpty (testId)) 
						{
							ABTestConfigFileTestGroupData testGroup = new ABTestConfigFileTestGroupData();

							testGroup.testId = testId;
							testGroup.groupId = groupId;

							groups.Add (testGroup);
						}
					}
				}
			}

			return groups;
		}

		/// <summary>
		/// Gets the Groups URL. Will return the FIRST configFile than matches a group. This does not allow to insert users in multiple tests
		/// simultaneously. So if ANY of the tests are matching a configfile/test group, that will be the chosen file.
		/// </summary>
		/// <returns>The AB test groups URL.</returns>
		/// <param name="groups">Groups.</param>
		/// <param name="abTestData">Ab test data.</param>
		protected string getABTestGroupsUrl(List<ABTestConfigFileTestGroupData> groups, RemoteABTestConfigData	abTestData)
		{
			string url = null;

			// Find ConfigFiles that matches the selected groups (not test)
			if (abTestData != null && abTestData.configFiles != null && abTestData.configFiles.Count > 0 && 
				groups != null && groups.Count > 0) 
			{
				foreach(ABTestConfigFileData configFileData in abTestData.configFiles)
				{
					// Check every groups insode the configFile to find a group that matches the currently seleted ones.

					if(configFileData != null && !string.IsNullOrEmpty(configFileData.url) && 
						configFileData.testGroups != null && configFileData.testGroups.Count > 0) 
					{
						bool match = false;

						foreach (ABTestConfigFileTestGroupData aBTestData in configFileData.testGroups) 
						{
							foreach(ABTestConfigFileTestGroupData activeGroup in groups)
							{
								if(activeGroup.groupId.Equals (aBTestData.groupId))
								{
									match = true;
									selectedABTest = aBTestData.groupId;  // Hack to load A/B testing info. If collides with other tests further work on SpecialOffersMenu is needed
									break;
								}
							}

						}

						if(match)
						{
							url = configFileData.url;
							break;
						}
					}
				}
			}

			return url;
		}

		protected void saveABTestGroups(List<ABTestConfigFileTestGroupData> groups)
		{
			// Save data for the selected test. Other test info should be already there-
			PlayerData pData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData ();
			string playerId = Singleton<PlayerManagerImpl>.instance.currentPlayerId;

			if (pData != null) 
			{
				if (pData.abTest == null) 
				{
					PlayerABTestData abTest = new PlayerABTestData ();
					abTest.playerId = playerId;
					pData.abTest = abTest;
				}

				pData.abTest.groups = groups;

				// Save data for the selected tests
				Singleton<PlayerManagerImpl>.instance.SaveCurrentPlayerData (true);
			}
			else 
			{
				Debug.LogWarning ("[" + GetType().Name + "] Unable to get current player data.");
			}
		}

		public int MinLevelToUnlockEvents()
		{
			int minLevel = -1;

			if (remoteData != null && remoteData.events != null && remoteData.events.minLevel != 0) 
			{
				minLevel = remoteData.events.minLevel;
			}

			return minLevel;
		}

		public bool EventsEnable()
		{
			bool enable = false;

			if (remoteData != null && remoteData.events != null) 
			{
				enable = remoteData.events.enable;
			}

			return enable;
		}

		/// <summary>
		/// Gets the remotevideo reward config.
		/// </summary>
		/// <returns>The remotevideo reward config.</returns>
		public VideoRewardConfigData GetRemoteVideoRewardConfigData()
        {

			VideoRewardConfigData config = null;

            if (remoteData != null && remoteData.videoReward != null && remoteData.videoReward.videoRewardConfig != null)
            {
                config = remoteData.videoReward.videoRewardConfig;
            }
            else
            {
                Debug.LogWarning("[RemoteConfigManager] RemoteConfigData is null or is not initialized. Please check remote config initialization");
            }

            return config;

        }

        /// <summary>
        /// Loads the special offers.
        /// </summary>
        public void loadSpecialOffers()
        {
            if (remoteData != null && !string.IsNullOrEmpty(remoteData.specialOffersUrl))
            {
                StartCoroutine(loadSpecialOfferDataCoroutine(remoteData.specialOffersUrl));
            }
        }


        /// <summary>
        /// Loads the special offer banners.
        /// </summary>
        public void loadSpecialOffersBanners()
        {
            if (remoteSpecialOffers != null && remoteSpecialOffers.specialOffers != null && remoteSpecialOffers.specialOffers.Count > 0)
            {
                StartCoroutine(loadSpecialOfferBannersCoroutine());
            }
        }

        /// <summary>
        /// Gets the special offers.
        /// </summary>
        /// <returns>The special offers.</returns>
        public RemoteSpecialOfferData GetSpecialOffers()
        {

            if (remoteSpecialOffers == null)
            {
                Debug.LogWarning("[" + GetType().Name + "] Unable to get Special Offers form remote data.");
            }

            return remoteSpecialOffers;
        }


        /// <summary>
        /// Gets the remote additional events config data
        /// </summary>
        /// <returns>The remote events.</returns>
        public RemoteEventsConfigData GetRemoteEvents()
        {

            RemoteEventsConfigData config = null;
            if (remoteData == null || remoteData.events == null)
            {
                Debug.LogWarning("[" + GetType().Name + "] Unable to get Events form remote data.");
            }
            else
            {
				config = remoteData.events;

            }

            return config;
        }

        /// <summary>
        /// Loads the special offer data coroutine.
        /// </summary>
        /// <returns>The special offer data coroutine.</returns>
        /// <param name="specialOffersUrl">Special offers URL.</param>
        protected IEnumerator loadSpecialOfferDataCoroutine(string specialOffersUrl)
        {

            if (!string.IsNullOrEmpty(specialOffersUrl))
            {
                WWW www = new WWW(specialOffersUrl);
                float elapsedTime = 0.0f;
                bool timedOut = false;

                while (!www.isDone)
                {
                    elapsedTime += Time.deltaTime;

                    // Manage connection timeout
                    if (elapsedTime >= ConnectionTimeout)
                    {
                        timedOut = true;
                        break;
                    }

                    yield return null;
                }

                // Check for errors and timeouts
                if (!www.isDone ||
                    !string.IsNullOrEmpty(www.error) ||
                    timedOut)
                {
                    if (timedOut)
                    {
                        Debug.LogError("[" + GetType().Name + "] Unable to get special offers from " + specialOffersUrl + ". Error: Connection Timeout");
                    }
                    else
                    {
						Debug.LogError("[" + GetType().Name + "] Unable to get special offers from " + specialOffersUrl + ". Error: " + www.error);
                    }

                }
                else
                {
                    // If OK, load special offers from remote URL
                    string text = www.text;

                    if (!string.IsNullOrEmpty(text))
                    {
                        remoteSpecialOffers = JsonConvert.DeserializeObject<RemoteSpecialOfferData>(text);

                        loadSpecialOffersBanners();

                    }
                }
            }
        }

        /// <summary>
        /// Loads the special offer banners coroutine.
        /// </summary>
        /// <returns>The special offer banners coroutine.</returns>
        protected IEnumerator loadSpecialOfferBannersCoroutine()
        {
            foreach (SpecialOfferData so in remoteSpecialOffers.specialOffers)
            {
                if (so != null && so.placements != null && so.placements.Count > 0)
                {
                    foreach (SpecialOfferData.SpecialOfferPlacementConfig config in so.placements)
                    {
                        if (config != null && !string.IsNullOrEmpty(config.bannerUrl))
                        {

                            // Download the banners
                            downloadImage(config.bannerUrl );
                        }
                    }
                }
            }

            yield return null;
        }


        /// <summary>
        /// Downloads the image.
        /// </summary>
        /// <returns>The image.</returns>
        /// <param name="url">URL.</param>
        protected byte[] downloadImage( string url)
        {

            byte[] bytes = null;

            // Save downloaded images in a folder with the company name to avoid conflicts
            // when deleting app folder
            string companyFolder = Application.persistentDataPath + COMPANY_FOLDER_PATH;
            string bannersFolder = companyFolder + BANNER_FOLDER_PATH;

            // Check if folder exists

            if (!Directory.Exists(companyFolder))
            {
                Directory.CreateDirectory(companyFolder);
            }


            if (!Directory.Exists(bannersFolder))
            {
                Directory.CreateDirectory(bannersFolder);
            }

            string fileName = Path.GetFileName(url);

            // Check if file exists
            if (!File.Exists(bannersFolder + "/" + fileName))
            {

                WWW www = new WWW(url);
                float elapsedTime = 0.0f;
                float startTime = Time.realtimeSinceStartup;
                bool timedOut = false;

                while (!www.isDone)
                {
                    elapsedTime = Time.realtimeSinceStartup - startTime;

                    // Manage connection timeout
                    if (elapsedTime >= ConnectionTimeout)
                    {
                        timedOut = true;
                        break;
                    }
                }

                // Check for errors and timeouts
                if (!www.isDone ||
                    !string.IsNullOrEmpty(www.error) ||
                    timedOut)
                {
                    if (timedOut)
                    {
                        Debug.LogError("[" + GetType().Name + "] Unable to get banner from " + url + ". Error: Connection Timeout " + ConnectionTimeout + " " + elapsedTime);
                    }
                    else
                    {
                        Debug.LogError("[" + GetType().Name + "] Unable to get banner from " + url + ". Error: " + www.error);
                    }

                }
                else
                {
                    // If OK, save the downloaded image
                    string text = www.text;

                    if (!string.IsNullOrEmpty(text))
                    {
                        bytes = www.bytes;
                        File.WriteAllBytes(bannersFolder + "/" + fileName,bytes);
                    }
                }
            }
            else
            {
                bytes = File.ReadAllBytes(bannersFolder + "/" + fileName);
            }

            return bytes;
        }

        /// <summary>
        /// Gets the texture from filename.
        /// </summary>
        /// <returns>The texture from filename.</returns>
        /// <param name="fileName">File name.</param>
        public Texture2D getTextureFromFileName(string fileName)
        {
            Texture2D texture = null;

            // Downloaded images are stored in a folder with the company name
            string bannersFolder = Application.persistentDataPath + COMPANY_FOLDER_PATH + BANNER_FOLDER_PATH;

            if (Directory.Exists(bannersFolder) && File.Exists(bannersFolder + "/" + fileName))
            {
                byte[] bytes = File.ReadAllBytes(bannersFolder + "/" + fileName);
                texture = new Texture2D(1, 1);
                texture.LoadImage(bytes);
            }

            return texture;
        }

        /// <summary>
        /// Gets the texture from url.
        /// </summary>
        /// <returns>The texture from url.</returns>
        /// <param name="url">URL.</param>
        public Texture2D getTextureFromUrl(string url)
        {
            Texture2D texture = null;

            // Downloads the image (if not already on path);
            byte[] bytes = downloadImage(url);

            if (bytes != null && bytes.Length > 0)
            {
                texture = new Texture2D(1, 1);
                texture.LoadImage(bytes);
            }

            return texture;
        }

        /// <summary>
        /// Gets the remote three stars event data.
        /// </summary>
        /// <returns>The remote three stars event data.</returns>
        public ThreeStarsEventConfigData GetRemoteThreeStarsEventData()
        {
            ThreeStarsEventConfigData eventData = null;

            if (remoteData.threeStarsEventConfigData != null)
            {
                eventData = remoteData.threeStarsEventConfigData;
            }

            return eventData;
        }

        #endregion

        #region Notifications


        /// <summary>
        /// Notifies the local data was loaded
        /// </summary>
        protected void notifyLocalDataLoaded (RemoteConfigData localData)
        {
            if (OnLocalDataLoaded != null) 
            {
                OnLocalDataLoaded (localData);
            }
        }

        /// <summary>
        /// Notifies the remote data was loaded
        /// </summary>
        protected void notifyRemoteDataLoaded(RemoteConfigData remoteData)
        {
            if(OnRemoteDataLoaded != null)
            {
                OnRemoteDataLoaded(remoteData);
            }
        }

        /// <summary>
        /// Notifies the config data was loaded & ready to be used
        /// </summary>
        protected void notifyConfigDataLoaded()
        {
            if (OnConfigDataLoaded != null)
            {
                OnConfigDataLoaded(remoteData);
            }
        }

        #endregion
    }
}
