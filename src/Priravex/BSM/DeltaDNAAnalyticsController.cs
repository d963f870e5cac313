/*
 * Sends game analytics to DeltaDNA. Each Track method builds a parameter dictionary and passes it
 * to TrackEvent, which first adds the player-wide values from GetCommonParamenters (balance,
 * lives, client version, scene, remote config id, meta missions) and then records one GameEvent.
 * Level events also merge GetLevelParamenters, which refreshes the shared gameState snapshot
 * before reading it, so the figures are those at the moment of the event. Init must run before any
 * level-related call, because it starts the SDK and creates gameState. TrackAttributionEvent
 * records events without the common values, and EngageDecisionPoint requests an Engage decision
 * and routes the answer to one of two callbacks.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using TelleFen;
using DeltaDNA;
using UnityEngine.SceneManagement;

namespace Priravex.BSM
{
	public class DeltaDNAAnalyticsController : IAnalyticsController, IAnalyticsEventsController
	{
		protected const string COLLECT_URL = "https://collect-YOUR_ENVIRONMENT_ID.deltadna.net/collect/api";
		protected const string ENGAGE_URL = "https://engage-YOUR_ENVIRONMENT_ID.deltadna.net";
		protected const string LIVE_KEY = "YOUR_DELTADNA_LIVE_KEY";
		protected const string DEV_KEY = "YOUR_DELTADNA_DEV_KEY";

		protected const string CURRENT_KEY = LIVE_KEY;

		#region Variables

		/// <summary>
		/// Level snapshot shared by all level events. It stays null until Init creates it, so any
		/// method that reads currentlevelState before Init throws a NullReferenceException.
		/// </summary>
		protected GameState gameState;

		#endregion Variables

		#region Constructor

		/// <summary>
		/// Does no setup; the SDK and gameState wait for Init.
		/// </summary>
		public DeltaDNAAnalyticsController()
		{
		}

		#endregion Constructor


		#region Class Methods

		#region Public Methods

		/// <summary>
		/// Sets the client version before starting the SDK; GetCommonParamenters later copies that
		/// value into each event. gameState is created and initialized only on the first call, so a
		/// later call keeps the existing snapshot.
		/// </summary>
		public void Init()
		{
			DeltaDNA.Singleton<DDNA>.Instance.ClientVersion = "2.0.1";
			DeltaDNA.Singleton<DDNA>.Instance.StartSDK();
			DeltaDNA.Singleton<DDNA>.Instance.AndroidNotifications.RegisterForPushNotifications();

			if (gameState == null)
			{
				gameState = new GameState();
				gameState.Init();
			}
		}

		/// <summary>
		/// Refreshes the level snapshot and does nothing before Init. GetLevelParamenters and
		/// TrackLevelStart call it so that the values they read are current.
		/// </summary>
		public void UpdateGameState()
		{
			if (gameState != null)
			{
				gameState.Update();
			}
		}

		#region IAnalyticsController

		/// <summary>
		/// Builds one GameEvent from the common player values followed by the caller's parameters,
		/// then hands it to the SDK. Either source may be null or empty and is then skipped. For
		/// example, TrackGameFinish passes an empty dictionary, so its event carries only the
		/// common values.
		/// </summary>
		public void TrackEvent(string eventName, Dictionary<string, object> parameters)
		{
			GameEvent ev = new GameEvent(eventName);

			Dictionary<string, object> paramsDefault = GetCommonParamenters();

			if (paramsDefault != null && paramsDefault.Count > 0)
			{
				foreach (var item in paramsDefault)
				{
					ev.AddParam(item.Key, item.Value);
				}
			}

			if (parameters != null && parameters.Count > 0)
			{
				foreach (var item in parameters)
				{
					ev.AddParam(item.Key, item.Value);
				}
			}

			DeltaDNA.Singleton<DDNA>.Instance.RecordEvent(ev);
		}

		public void TrackGameAbandoned()
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>();

			// The level snapshot refreshes gameState first, so the percentage below is read after
			// that update; the moves left are read from the level in play.
			Dictionary<string, object> paramsDefault = GetLevelParamenters();

			if (paramsDefault != null && paramsDefault.Count > 0)
			{
				foreach (var item in paramsDefault)
				{
					parameters.Add(item.Key, item.Value);
				}
			}

			// No moves left counts as a loss: moves.count 0 gives "Lose", and any other count,
			// such as 3, gives "Exit".
			if (Contexts.sharedInstance.gameState.moves.count == 0)
			{
				parameters.Add("terminationReason", "Lose");
			}
			else
			{
				parameters.Add("terminationReason", "Exit");
			}

			parameters.Add("percentCompleted", gameState.currentlevelState.completePercentage);

			TrackEvent("missionAbandoned", parameters);
		}

		/// <summary>
		/// Sends the same fields as TrackGameAbandoned but records them as missionFailed; the
		/// reason is again chosen from the moves left.
		/// </summary>
		public void TrackGameLose()
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>();

			Dictionary<string, object> paramsDefault = GetLevelParamenters();

			if (paramsDefault != null && paramsDefault.Count > 0)
			{
				foreach (var item in paramsDefault)
				{
					parameters.Add(item.Key, item.Value);
				}
			}

			if (Contexts.sharedInstance.gameState.moves.count == 0)
			{
				parameters.Add("terminationReason", "Lose");
			}
			else
			{
				parameters.Add("terminationReason", "Exit");
			}

			// Read after GetLevelParamenters refreshed gameState, so the percentage matches the
			// moment of failure.
			parameters.Add("percentCompleted", gameState.currentlevelState.completePercentage);

			TrackEvent("missionFailed", parameters);
		}

		public void TrackGameWin()
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>();

			Dictionary<string, object> paramsDefault = GetLevelParamenters();

			if (paramsDefault != null && paramsDefault.Count > 0)
			{
				foreach (var item in paramsDefault)
				{
					parameters.Add(item.Key, item.Value);
				}
			}

			// The reset runs after the level values were copied into parameters. This event keeps
			// the finished level's figures, while the next level starts from a cleared state.
			gameState.ResetCurrentLevelState();

			TrackEvent("missionCompleted", parameters);
		}

		public void TrackGameFinish()
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>();

			TrackEvent("gameEnded", parameters);
		}

		/// <summary>
		/// Adds the shot type, aiming time and ball-change value from the refreshed level snapshot
		/// to the common level fields.
		/// </summary>
		public void TrackMove()
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>();

			Dictionary<string, object> paramsDefault = GetLevelParamenters();

			if (paramsDefault != null && paramsDefault.Count > 0)
			{
				foreach (var item in paramsDefault)
				{
					parameters.Add(item.Key, item.Value);
				}
			}

			parameters.Add("missionInteraction", gameState.currentlevelState.shootType);
			parameters.Add("msSinceBubbleTap", gameState.currentlevelState.aimingMiliseconds);
			parameters.Add("bubbleChange", gameState.currentlevelState.ballsChanged);

			TrackEvent("missionMove", parameters);
		}

		public void TrackSocialConnect(string socialPlatform)
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>();

			parameters.Add("socialPlatform", socialPlatform);

			TrackEvent("socialConnect", parameters);
		}

		public void TrackLevelStart()
		{
			// Re-initializes and refreshes gameState so the new level's fields replace the
			// previous level's before they are read. This step requires that Init has already
			// created gameState.
			gameState.Init();
			UpdateGameState();

			Dictionary<string, object> parameters = new Dictionary<string, object>();
			
			parameters.Add("isTutorial", gameState.currentlevelState.tutorialLevel);
			parameters.Add("missionID", gameState.currentlevelState.currentLevelId);
			parameters.Add("missionName", gameState.currentlevelState.currentLevelName);
			parameters.Add("feature", gameState.currentlevelState.currentLevelMode);
			parameters.Add("userMaxMoves", gameState.currentlevelState.currentLevelMoves);
			parameters.Add("win_condition", gameState.currentlevelState.currentLevelType);
			// Booster names are appended in a fixed order, each with a leading underscore. Move
			// and bomb boosters give "_BoosterMove_BoosterBomb" with boosterAmount 2; no boosters
			// gives "NONE" with 0.
			string boosterUsed = string.Empty;

			int boostersAmount = 0;

			if (Singleton<BlackboardImpl>.instance.transientData.meta.useBoosterMoves)
			{
				boosterUsed += "_BoosterMove";
				boostersAmount += 1;
			}

			if (Singleton<BlackboardImpl>.instance.transientData.meta.useBoosterButterfly)
			{
				boosterUsed += "_BoosterButterfly";
				boostersAmount += 1;
			}

			if (Singleton<BlackboardImpl>.instance.transientData.meta.useBoosterExplosive)
			{
				boosterUsed += "_BoosterBomb";
				boostersAmount += 1;
			}

			if (string.IsNullOrEmpty(boosterUsed))
			{
				boosterUsed = "NONE";
			}

			// A null or empty free-booster name is reported as "NONE".
			string freeBoosterUsed = "NONE";
			if (!string.IsNullOrEmpty(Singleton<BlackboardImpl>.instance.transientData.meta.freeBoosterUsed))
			{
				freeBoosterUsed = Singleton<BlackboardImpl>.instance.transientData.meta.freeBoosterUsed;
			}

			parameters.Add("freeBooster", freeBoosterUsed);
			parameters.Add("boosterUsed", boosterUsed);
			parameters.Add("boosterAmount", boostersAmount);

			TrackEvent("missionStarted", parameters);
		}

		/// <summary>
		/// Splits the feedback over two fields of at most 512 characters each.
		/// </summary>
		public void TrackRateApp(string comment, int rate)
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			string comment1 = "No comment";
			string comment2 = "No comment";

			if (!string.IsNullOrEmpty(comment))
			{
				// A 700-character comment gives 512 characters in feedback1 and the remaining 188
				// in feedback2. A 1500-character comment keeps characters 512 to 1023 in feedback2
				// and drops the rest. Null or empty input leaves both fields as "No comment".
				if (comment.Length > 512)
				{
					comment1 = comment.Substring(0, 512);
					comment2 = comment.Substring(512, (comment.Length > 1024 ? 1024 : comment.Length) - 512);
				}
				else
				{
					comment1 = comment;
				}
			}

			parameters.Add("feedback1", comment1);
			parameters.Add("feedback2", comment2);
			parameters.Add("starsRated", rate);

			TrackEvent("feedbackSent", parameters);
		}

		public void TrackNotificationOpened()
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>();

			parameters.Add("notificationLaunch", string.Empty);
			parameters.Add("notificationName", string.Empty);
			parameters.Add("notificationId", string.Empty);

			TrackEvent("notificationOpened", parameters);
		}
		
		public void TrackUIInteraction(string action, string location, string name, string type)
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>();

			parameters.Add("UIAction", action);
			parameters.Add("UILocation", location);
			parameters.Add("UIName", name);
			parameters.Add("UIType", type);

			TrackEvent("uiInteraction", parameters);
		}

		public void TrackFTUEInteraction(string ftueStep)
		{
			var parameters = new Dictionary<string, object>();

			var step = Singleton<PlayerManagerImpl>.instance.GetPlayerFtueSteps(Singleton<PlayerManagerImpl>.instance.currentPlayerId);

			// The stored step count is padded to three digits and prefixed to the step name. Step
			// 7 with "shop" yields "007_shop", while step 1234 stays "1234_shop".
			parameters.Add("ftueStep", step.ToString().PadLeft(3,'0')+ "_" + ftueStep);

			TrackEvent("ftueInteraction", parameters);
		}

		/// <summary>
		/// Returns the first culture whose English name equals the SystemLanguage enum name, such
		/// as French for SystemLanguage.French, or null when none matches.
		/// </summary>
		static System.Globalization.CultureInfo GetCultureDefualt(SystemLanguage language)
		{
			return System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.AllCultures)
				.FirstOrDefault(x => x.EnglishName == System.Enum.GetName(language.GetType(), language));
		}
		/// <summary>
		/// Records a purchase as a transaction event with the receipt, signature and validation
		/// state, plus what the player received and what they spent.
		/// </summary>
		public void TrackStoreBuySuccess(ProductData productData, UnityEngine.Purchasing.Product storeProduct, string receipt, string signature, string transactionId, int validationState)
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>();

			// Defaults to EUR unless the store product's metadata carries an ISO currency code.
			string currency = "EUR";

			if (storeProduct != null && storeProduct.metadata != null && !string.IsNullOrEmpty(storeProduct.metadata.isoCurrencyCode))
			{
				currency = storeProduct.metadata.isoCurrencyCode;
			}

			// This flag decides below whether the spend is reported as real money or as soft
			// coins.
			bool hasInappData = productData.inappData != null && !string.IsNullOrEmpty(productData.inappData.productId);

			parameters.Add("transactionName", productData.gameName);
			parameters.Add("transactionID", transactionId);
			parameters.Add("transactionServer", "GOOGLE");
			parameters.Add("transactionType", "PURCHASE");
			parameters.Add("transactionReceipt", receipt);
			parameters.Add("transactionReceiptSignature", signature);
			if (productData.productContent != null && productData.productContent.Count > 0)
			{
				Product ddnaProductR = new Product();

				// Contents whose product data is not found are skipped. Soft-coin products are
				// added as virtual currency keyed by their product id; all others are added as
				// items.
				foreach (ProductContentData item in productData.productContent)
				{
					ProductData tempData = Singleton<StoreManagerImpl>.instance.GetProductData(item.productId);

					if (tempData != null)
					{
						if (tempData is ProductSoftCoinData)
						{
							ddnaProductR.AddVirtualCurrency(tempData.id, "SOFT_COIN", item.amount);
						}
						else
						{
							ddnaProductR.AddItem(item.id, item.productId, item.amount);
						}
					}
				}

				parameters.Add("productsReceived", ddnaProductR);
			}

			Product ddnaProductS = new Product();

			if (hasInappData)
			{
				// ConvertCurrency turns the decimal store price into the integer amount DeltaDNA
				// uses for that currency code.
				int realMoney = Product.ConvertCurrency(currency, System.Convert.ToDecimal(productData.inappData.realPrice));
				ddnaProductS.SetRealCurrency(currency, realMoney);
			}
			else
			{
				// Without in-app data, the spend is reported as the soft-coin price.
				ddnaProductS.AddVirtualCurrency("Soft_Coins", "SOFT_COIN", System.Convert.ToInt64(productData.priceData.softCoinsPrice));
			}

			parameters.Add("revenueValidated", validationState);
			parameters.Add("productsSpent", ddnaProductS);

			TrackEvent("transaction", parameters);
		}

		#endregion IAnalyticsController

		#endregion Public Methods

		#region Protected Methods

		/// <summary>
		/// Collects the values attached to every TrackEvent call. With no SDK instance it logs an
		/// error and returns an empty dictionary. Balance and lives are added only when both the
		/// state record and the economy record exist.
		/// </summary>
		protected Dictionary<string, object> GetCommonParamenters()
		{
			Dictionary<string, object> levelInfo = new Dictionary<string, object>();

			if (DeltaDNA.Singleton<DDNA>.Instance != null)
			{
				PlayerStateData stateData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerState();
				PlayerEconomyData economyData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerEconomy();

				if (stateData != null && economyData != null)
				{
					if (stateData.hasInfiniteLives)
					{
						int infiniteLivesTime = 0;

						// The timestamp is a UTC file time, and the value sent is the floored
						// whole seconds until infinite lives end. For example, 90.7 s left gives
						// 90, and a timestamp that expired 0.3 s ago gives -1.
						System.DateTime tempInfiniteTime = System.DateTime.FromFileTimeUtc(stateData.infiniteLivesTimeStamp);
						float timeSpanSecond = (float)(tempInfiniteTime - System.DateTime.UtcNow).TotalSeconds;
						infiniteLivesTime = Mathf.FloorToInt(timeSpanSecond);

						levelInfo.Add("infLivesTime", infiniteLivesTime);
					}

					levelInfo.Add("resourceBalanceSC", economyData.softCoins);
					// Lives are reported as regular lives plus extra lives.
					levelInfo.Add("userLives", stateData.lives + stateData.extraLives);
				}

				levelInfo.Add("clientVersion", DeltaDNA.Singleton<DDNA>.Instance.ClientVersion);
				levelInfo.Add("platform", DeltaDNA.Singleton<DDNA>.Instance.Platform);
				levelInfo.Add("sdkVersion", "4.7.0");
				levelInfo.Add("userLocation", SceneManager.GetActiveScene().name);
				// Falls back to "None" when the remote config manager is absent.
				if (Singleton<RemoteConfigManagerImpl>.instance != null)
				{
					levelInfo.Add("gameConfig", Singleton<RemoteConfigManagerImpl>.instance.GetRemoteconfigId());
				}
				else
				{
					levelInfo.Add("gameConfig", "None");
				}

				// Meta-mission keys are copied only when present, and the mission-point balance is
				// added only in that case.
				Dictionary<string, object> metaMissionsInfo = GetMetaMissionsParamenters();
				if (metaMissionsInfo != null && metaMissionsInfo.Count > 0)
				{
					foreach (var item in metaMissionsInfo)
					{
						if (!item.Equals(default(KeyValuePair<string, object>)) && !string.IsNullOrEmpty(item.Key))
						{
							levelInfo.Add(item.Key, item.Value);
						}
					}

					levelInfo.Add("resourceBalanceMP", Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerState().missionPoints);
				}
			}
			else
			{
				Debug.LogError("[DeltaDNAAnalyticsController] DDNA instance is null");
			}

			return levelInfo;
		}

		/// <summary>
		/// Refreshes gameState first, then returns the level fields shared by the abandon, fail,
		/// win, move and power-up events. In the AI gameplay scene it sets aiPlayer to 1 and adds
		/// the AI profile id; in any other scene aiPlayer is 0.
		/// </summary>
		protected Dictionary<string, object> GetLevelParamenters()
		{
			UpdateGameState();

			Dictionary<string, object> levelInfo = new Dictionary<string, object>();
			levelInfo.Add("isTutorial", gameState.currentlevelState.tutorialLevel);
			levelInfo.Add("missionID", gameState.currentlevelState.currentLevelId);
			levelInfo.Add("missionName", gameState.currentlevelState.currentLevelName);
			levelInfo.Add("feature", gameState.currentlevelState.currentLevelMode);
			levelInfo.Add("userMaxMoves", gameState.currentlevelState.currentLevelMoves);
			levelInfo.Add("win_condition", gameState.currentlevelState.currentLevelType);

			levelInfo.Add("missionDuration", gameState.currentlevelState.currentLevelDuration);
			levelInfo.Add("userMoves", gameState.currentlevelState.currentMoves);
			levelInfo.Add("userScore", gameState.currentlevelState.score);
			levelInfo.Add("starsEarned", gameState.currentlevelState.starsEarned);
			levelInfo.Add("totalBubblesCauldron", gameState.currentlevelState.totalBubblesCauldron);
			levelInfo.Add("totalBubblesExploded", gameState.currentlevelState.totalBubblesExploded);
			levelInfo.Add("totalBubblesFallen", gameState.currentlevelState.totalBubblesFallen);
			levelInfo.Add("totalBubblesSimple", gameState.currentlevelState.totalBubblesSimple);
			if (SceneManager.GetActiveScene().name.Equals("GameplayAIScene"))
			{
				levelInfo.Add("aiPlayer", 1);
				levelInfo.Add("aiConfig", AIController.aiProfileId);
			}
			else
			{
				levelInfo.Add("aiPlayer", 0);
			}

			return levelInfo;
		}

		/// <summary>
		/// Builds numbered slot keys for the active meta missions, plus keys for the daily quest.
		/// Slots run from 1 to the manager's maximum active count, but only when the player has at
		/// least one mission. For example, a maximum of 3 with 2 player missions fills slots 1 and
		/// 2 and marks slot 3 "Empty" with zero amount and progress.
		/// </summary>
		protected Dictionary<string, object> GetMetaMissionsParamenters()
		{
			Dictionary<string, object> metaMissionsInfo = new Dictionary<string, object>();

			if (Singleton<MetaMissionManagerImpl>.instance != null)
			{
				List<PlayerMetaMissionData> playerMetaMissionDatas = Singleton<PlayerManagerImpl>.instance.GetPlayerMetaMissions(Singleton<PlayerManagerImpl>.instance.currentPlayerId);
				int maxMetaMissionAmount = Singleton<MetaMissionManagerImpl>.instance.GetMaxActiveMissions();
				if (playerMetaMissionDatas != null && playerMetaMissionDatas.Count > 0)
				{
					for (int i = 0; i < maxMetaMissionAmount; i++)
					{
						if (playerMetaMissionDatas.Count > i)
						{
							MetaMissionData metaMissionData = Singleton<MetaMissionManagerImpl>.instance.GetMetaMissionData(playerMetaMissionDatas[i].id);
							MissionTierData missionTierData = null;
							// The tier is found by matching the player's tier id. If the mission
							// or its tier is missing, that slot's keys are left out entirely.
							if (metaMissionData != null && metaMissionData.missionTiers != null && metaMissionData.missionTiers.Count > 0)
							{
								foreach (var item in metaMissionData.missionTiers)
								{
									if (item.id.Equals(playerMetaMissionDatas[i].tierId))
									{
										missionTierData = item;
										break;
									}
								}
							}

							if (metaMissionData != null && missionTierData != null)
							{
								metaMissionsInfo.Add("achievementType" + (i + 1), metaMissionData.id);
								// The amount is taken from the tier's first token, and the
								// progress is truncated to an int.
								metaMissionsInfo.Add("achievementAmount" + (i + 1), missionTierData.missionTokens[0].amount);
								metaMissionsInfo.Add("achievementProgress" + (i + 1), (int)playerMetaMissionDatas[i].tokenProgression);
							}
						}
						else
						{
							metaMissionsInfo.Add("achievementType" + (i + 1), "Empty");
							metaMissionsInfo.Add("achievementAmount" + (i + 1), 0);
							metaMissionsInfo.Add("achievementProgress" + (i + 1), 0);
						}
					}
				}

				// The daily quest uses keys ending in "Daily" and is added independently of the
				// numbered slots, with the same tier lookup.
				PlayerMetaMissionData dailyQuestMission = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerData().missions.dailyQuestMissions;
				if (dailyQuestMission != null)
				{
					MetaMissionData metaMissionData = Singleton<MetaMissionManagerImpl>.instance.GetMetaMissionData(dailyQuestMission.id);

					MissionTierData missionTierData = null;
					if (metaMissionData != null && metaMissionData.missionTiers != null && metaMissionData.missionTiers.Count > 0)
					{
						foreach (var item in metaMissionData.missionTiers)
						{
							if (item.id.Equals(dailyQuestMission.tierId))
							{
								missionTierData = item;
								break;
							}
						}
					}

					if (metaMissionData != null && missionTierData != null)
					{
						metaMissionsInfo.Add("achievementTypeDaily", metaMissionData.id);
						metaMissionsInfo.Add("achievementAmountDaily", missionTierData.missionTokens[0].amount);
						metaMissionsInfo.Add("achievementProgressDaily", (int)dailyQuestMission.tokenProgression);
					}
				}
			}

			return metaMissionsInfo;
		}

		#endregion Protected Methods

		#region IAnalyticsEventsController

		/// <summary>
		/// Unlike TrackEvent, this sends only the caller's parameters, without the common player
		/// values.
		/// </summary>
		public void TrackAttributionEvent(string eventName, Dictionary<string, object> parameters)
		{
			GameEvent ev = new GameEvent(eventName);

			if (parameters != null && parameters.Count > 0)
			{
				foreach (var item in parameters)
				{
					ev.AddParam(item.Key, item.Value);
				}
			}

			DeltaDNA.Singleton<DDNA>.Instance.RecordEvent(ev);
		}

		public void TrackOptions(string action, string option)
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>();

			parameters.Add("action", action);
			parameters.Add("option", option);

			TrackEvent("options", parameters);
		}

		/// <summary>
		/// Sends the level fields plus the power-up id under powerUpName.
		/// </summary>
		public void TrackPowerUpUsed(string powerUpId)
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>();

			Dictionary<string, object> paramsDefault = GetLevelParamenters();

			if (paramsDefault != null && paramsDefault.Count > 0)
			{
				foreach (var item in paramsDefault)
				{
					parameters.Add(item.Key, item.Value);
				}
			}

			parameters.Add("powerUpName", powerUpId);
			TrackEvent("powerUpUsed", parameters);
		}

		/// <summary>
		/// Wraps the reward id and its contents in a nested product, skipping any content not found
		/// in the store. Without product content, only reasonCollected and the common values are
		/// sent.
		/// </summary>
		public void TrackRewardCollected(MetaRewardResultData productData, string type)
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>();

			parameters.Add("reasonCollected", type);

			if (productData != null && productData.product != null && productData.product.productContent != null && productData.product.productContent.Count > 0)
			{
				Product ddnaProduct = new Product();

				ddnaProduct.AddParam("rewardName", productData.rewardId);

				Product ddnaProductR = new Product();

				foreach (ProductContentData item in productData.product.productContent)
				{
					ProductData tempData = Singleton<StoreManagerImpl>.instance.GetProductData(item.productId);

					if (tempData != null)
					{
						if (tempData is ProductSoftCoinData)
						{
							ddnaProductR.AddVirtualCurrency(tempData.id, "SOFT_COIN", item.amount);
						}
						else
						{
							ddnaProductR.AddItem(item.productId, item.productId, item.amount);
						}
					}
				}

				ddnaProduct.AddParam("rewardProducts", ddnaProductR);

				parameters.Add("reward", ddnaProduct);
			}

			TrackEvent("itemCollected", parameters);
		}

		public void TrackVideoInteraction(string videoName, string type, bool isContinue)
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>();

			parameters.Add("videoName", videoName);
			parameters.Add("videoType", type);

			// Continue videos add the mission id and name from the last gameState snapshot,
			// without refreshing it.
			if (isContinue)
			{
				parameters.Add("missionID", gameState.currentlevelState.currentLevelId);
				parameters.Add("missionName", gameState.currentlevelState.currentLevelName);
			}

			TrackEvent("videoInteraction", parameters);
		}

		public void TrackAchievementEnd(string achivement)
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>();

			parameters.Add("achievementName", achivement);

			TrackEvent("achievementEnd", parameters);
		}

		public void TrackAchievementSkip(string achivement)
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>();

			parameters.Add("achievementName", achivement);

			TrackEvent("achievementSkipped", parameters);
		}

		/// <summary>
		/// Reports entering endless mode. The reason stays empty and the sequence count stays 0
		/// when there is no challenge data or when either the streak lookup or the price lookup
		/// returns null.
		/// </summary>
		public void TrackInfiniteMode()
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			string endlessReason = string.Empty;
			int endlessSequences = 0;

			PlayerDailyChallenge playerDailyChallengeData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerDailyChallengeData();

			if (playerDailyChallengeData != null)
			{
				DailyChallengeStreakData streakData = Singleton<DailyChallengeManagerImpl>.instance.GetStreakData(playerDailyChallengeData.currentDailyChallengeConfigId, playerDailyChallengeData.currentStreakIndex);
				// The price config is chosen by the number of times played, and the streak by the
				// current streak index.
				DailyChallengePriceConfigData priceData = Singleton<DailyChallengeManagerImpl>.instance.GetPriceConfigData(playerDailyChallengeData.currentDailyChallengeConfigId, playerDailyChallengeData.timesPlayed);

				if (priceData != null && streakData != null)
				{
					endlessSequences = streakData.levelsAmount;
					endlessReason = priceData.priceType.ToString();
				}
			}

			parameters.Add("endlessReason", endlessReason);
			parameters.Add("endlessSequences", endlessSequences);


			TrackEvent("endlessEntered", parameters);
		}

		/// <summary>
		/// Requests an Engage decision for the named point, with optional parameters. The SDK
		/// callback calls OnResponseReceived only when the response holds a non-empty "parameters"
		/// dictionary. A null response, a missing key or an empty dictionary calls
		/// OnNotEngagedReceived instead, and either callback is skipped when null.
		/// </summary>
		public void EngageDecisionPoint(string engage, Dictionary<string, object> parameters = null, System.Func<Dictionary<string, object>, bool> OnResponseReceived = null, System.Action OnNotEngagedReceived = null)
		{
			Engagement gameEngagement = new Engagement(engage);

			if (parameters != null)
			{
				for (int i = 0; i < parameters.Count; i++)
				{
					gameEngagement.AddParam(parameters.ElementAt(i).Key, parameters.ElementAt(i).Value);
				}
			}

			DeltaDNA.Singleton<DDNA>.Instance.RequestEngagement(gameEngagement, response =>
			{
				if (response != null && response.ContainsKey("parameters"))
				{
					Dictionary<string, object> parameters1 = (Dictionary<string, object>)response["parameters"];

					if (parameters1.Keys.Count > 0)
					{
						if (OnResponseReceived != null)
							OnResponseReceived.Invoke(parameters1);
					}
					else
					{
						if (OnNotEngagedReceived != null)
							OnNotEngagedReceived.Invoke();
					}
				}
				else
				{
					if (OnNotEngagedReceived != null)
						OnNotEngagedReceived.Invoke();
				}
			});
		}

		#endregion IAnalyticsEventsController

		#endregion Class Methods
	}
}
