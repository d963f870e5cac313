/*
 * Serves the game's meta-game data as typed objects once the game database has loaded. The work is
 * passed out to a set of data controllers. GameDBLoadedActions runs the base handler, then builds
 * the level controller and every controller field here. Each controller is paired with gameDB, or
 * with logicDB for the two logic-config controllers. Most public getters go through
 * GetGameDBValues, which returns every row of one controller, or GetMetaGameData, which returns
 * one row by id. Some per-player getters call their controller directly instead. A few methods
 * read gameDB tables, or load a Resources asset of updater version entries, without using any
 * controller.
 */
using TelleFen;
using ZalvaNex;
using System;
using System.Collections.Generic;
using UnityEngine;
using BSF = TelleFen;

namespace Priravex.BSM
{
	/// <summary>
	/// Extends the TelleFen manager through the BSF alias. The base class supplies gameDB, logicDB,
	/// levelDataController and the load hooks that are overridden here. Until GameDBLoadedActions
	/// has run, every controller field below is null, so the getters either log and return an empty
	/// list or null, or return null without logging.
	/// </summary>
	public class DataManagerImpl : BSF.DataManagerImpl
	{
		/// <summary>
		/// Hides the base class's static instance with one typed as this subclass, taken from
		/// Singleton&lt;DataManagerImpl&gt;. Callers can then reach the meta-game getters without
		/// casting.
		/// </summary>
		public static new DataManagerImpl instance { get { return Singleton<DataManagerImpl>.instance; } }
		// Events
		public static Action<GameDB> OngameDBLoaded;

		// DATA CONTROLLERS
		protected ItemDataController itemDataController;
		protected MapDataController mapDataController;
		protected MessageDataController messageDataController;
		protected MetaMissionDataController missionDataController;
		protected NotificationDataController notificationDataController;
		protected StoryDataContoller storyDataContoller;
		protected PlaceDataController placeDataController;
		protected PlaceMetaDataController placeMetaDataController;

		// PLAYER
		protected PlayerDataController playerDataController;
		protected PlayerBoosterDataController playerBoosterDataController;
		protected PlayerEconomyDataController playerEconomyDataController;
		protected PlayerExperienceLevelDataController playerExperienceLevelDataController;
		protected PlayerInventoyItemDataController playerInventoryDataController;
		protected PlayerItemDataController playerItemDataController;
		protected PlayerMetaMissionDataController playerMetaMissionDataController;
		protected PlayerLevelDataController playerLevelDataController;
		protected PlayerPendingUnlockDataController playerPendingUnlockDataController;
		protected PlayerPlaceDataController playerPlaceDataController;
		protected PlayerPowerUpDataController playerPowerUpDataController;
		protected PlayerProgressionDataController playerProgressionDataController;
		protected PlayerSettingDataController playerSettingDataController;
		protected PlayerStateDataController playerStateDataController;
		protected PlayerRewardDataController playerRewardDataController;
		protected PlayerRecipeDataController playerRecipesDataController;
		protected PlayerLeaderboardDataController playerLeaderboardDataController;
		protected PlayerVideoRewardDataController playerVideoRewardDataController;
		protected PlayerFtueDataController playerFtueDataController;


		protected ProductInAppDataController productInAppDataController;
		protected ItemSkinDataController itemSkinDataController;
		protected ProductDataController productDataController;
		protected RewardDataController rewardDataController;
		protected TipDataController tipDataController;
		protected ChefTextDataController chefTextDataController;

		// RECIPES
		protected RecipeDataController recipeDataController;
		protected RecipePageDataController recipePageDataController;
		protected RecipeThumbnailConfigDataController recipeThumbnailDataController;
		protected RecipeTileCollectorConfigDataController recipeTileCollectorDataController;

		protected SpecialOfferDataController specialOffersDataController;
		protected LocalizationKeyDataController localizationKeyDataController;
		protected VideoRewardDataController videoRewardDataController;
		protected VideoRewardConfigDataController videoRewardConfigDataController;
		protected MissionBigChestDataController missionBigChestDataController;

		protected MetaRewardDataController metaRewardDataController;
		protected MetaRewardLootTableDataController metaRewardLootTableDataController;
		protected MetaRewardChestDataController metaRewardChestDataController;

		protected WhatsNewDataController whatsNewDataController;
		protected PlayerDailyRewardDataController playerDailyRewardDataController;
		protected PlayerSpecialOfferDataController playerSpecialOfferDataController;

		protected DailyChallengeGameConfigDataController dailyChallengeGameConfigDataController;
		protected DailyChallengeConfigDataController dailyChallengeConfigDataController;
		protected AchievementsDataController achievementsDataController;

		//=======================================================================
		protected override void InitActions(bool forceInit) {
			base.InitActions(forceInit);
		}

		/// <summary>
		/// Calls the base handler before building any controller, so whatever the base prepares on
		/// load is in place before the first Init call reads gameDB or logicDB.
		/// </summary>
		protected override void GameDBLoadedActions () {
			base.GameDBLoadedActions ();

			// levelDataController is not declared in this class, so this assigns a field inherited
			// from the base. It is built before the meta-game controllers below.
			levelDataController = new LevelDataController();
			levelDataController.Init(gameDB, false);

			// Each call makes fresh controllers and replaces the earlier ones, so any reference a
			// caller kept to data from an older controller is no longer what the getters return.
			initMetaGameDataControllers();
		}

		/// <summary>
		/// Creates one controller per data type and initializes it against a database in a single
		/// pass. Every Init call here passes false as its second argument. A controller only
		/// answers queries once this method has assigned it, which is why the getters check for
		/// null controllers.
		/// </summary>
		protected void initMetaGameDataControllers() {
        
			// Each block follows the same two steps: construct the controller, then call Init
			// before anything else in this class reads the field.
			itemDataController = new ItemDataController();
			itemDataController.Init(gameDB, false);

			mapDataController = new MapDataController();
			mapDataController.Init(gameDB, false);

			messageDataController = new MessageDataController();
			messageDataController.Init(gameDB, false);

			missionDataController = new MetaMissionDataController();
			missionDataController.Init(gameDB, false);

			notificationDataController = new NotificationDataController();
			notificationDataController.Init(gameDB, false);

			storyDataContoller = new StoryDataContoller();
			storyDataContoller.Init(gameDB, false);

			placeDataController = new PlaceDataController();
			placeDataController.Init(gameDB, false);

			placeMetaDataController = new PlaceMetaDataController();
			placeMetaDataController.Init(gameDB, false);

			playerDataController = new PlayerDataController();
			playerDataController.Init(gameDB, false);

			playerBoosterDataController = new PlayerBoosterDataController();
			playerBoosterDataController.Init(gameDB, false);

			playerEconomyDataController = new PlayerEconomyDataController();
			playerEconomyDataController.Init(gameDB, false);
			
			playerExperienceLevelDataController = new PlayerExperienceLevelDataController();
			playerExperienceLevelDataController.Init(gameDB, false);

			playerInventoryDataController = new PlayerInventoyItemDataController();
			playerInventoryDataController.Init(gameDB, false);

            playerItemDataController = new PlayerItemDataController();
			playerItemDataController.Init(gameDB, false);

			playerMetaMissionDataController = new PlayerMetaMissionDataController();
			playerMetaMissionDataController.Init(gameDB, false);

			playerDailyRewardDataController = new PlayerDailyRewardDataController();
			playerDailyRewardDataController.Init(gameDB, false);

			playerLevelDataController = new PlayerLevelDataController();
			playerLevelDataController.Init(gameDB, false);

			playerPendingUnlockDataController = new PlayerPendingUnlockDataController();
			playerPendingUnlockDataController.Init(gameDB, false);

			playerPlaceDataController = new PlayerPlaceDataController();
			playerPlaceDataController.Init(gameDB, false);

			playerPowerUpDataController = new PlayerPowerUpDataController();
			playerPowerUpDataController.Init(gameDB, false);

			playerProgressionDataController = new PlayerProgressionDataController();
			playerProgressionDataController.Init(gameDB, false);

			playerSettingDataController = new PlayerSettingDataController();
			playerSettingDataController.Init(gameDB, false);
			
			playerStateDataController = new PlayerStateDataController();
			playerStateDataController.Init(gameDB, false);

			playerVideoRewardDataController = new PlayerVideoRewardDataController();
			playerVideoRewardDataController.Init(gameDB, false);

			playerRewardDataController = new PlayerRewardDataController();
			playerRewardDataController.Init(gameDB, false);

			playerRecipesDataController = new PlayerRecipeDataController();
			playerRecipesDataController.Init(gameDB, false);

			playerLeaderboardDataController = new PlayerLeaderboardDataController();
			playerLeaderboardDataController.Init(gameDB, false);
			
			playerFtueDataController = new PlayerFtueDataController();
			playerFtueDataController.Init(gameDB, false);	

			productInAppDataController = new ProductInAppDataController();
			productInAppDataController.Init(gameDB, false);

            itemSkinDataController = new ItemSkinDataController();
			itemSkinDataController.Init(gameDB, false);

			productDataController = new ProductDataController();
			productDataController.Init(gameDB, false);

			rewardDataController = new RewardDataController();
			rewardDataController.Init(gameDB, false);

			tipDataController = new TipDataController();
			tipDataController.Init(gameDB, false);

			chefTextDataController = new ChefTextDataController();
			chefTextDataController.Init(gameDB, false);

			recipeDataController = new RecipeDataController();
			recipeDataController.Init(gameDB, false);

			recipePageDataController = new RecipePageDataController();
			recipePageDataController.Init(gameDB, false);

			recipeThumbnailDataController = new RecipeThumbnailConfigDataController();
			recipeThumbnailDataController.Init(gameDB, false);

			recipeTileCollectorDataController = new RecipeTileCollectorConfigDataController();
			recipeTileCollectorDataController.Init(gameDB, false);

			specialOffersDataController = new SpecialOfferDataController();
			specialOffersDataController.Init(gameDB, false);

			localizationKeyDataController = new LocalizationKeyDataController();
			localizationKeyDataController.Init(gameDB, false);

			videoRewardDataController = new VideoRewardDataController();
			videoRewardDataController.Init(gameDB, false);

			videoRewardConfigDataController = new VideoRewardConfigDataController();
			// This controller and the daily challenge game config controller read from logicDB,
			// not gameDB. Their getters use types from ZalvaNexLogic to match.
			videoRewardConfigDataController.Init(logicDB,false);

			missionBigChestDataController = new MissionBigChestDataController();
			missionBigChestDataController.Init(gameDB,false);

			metaRewardDataController = new MetaRewardDataController();
			metaRewardDataController.Init(gameDB,false);

			metaRewardLootTableDataController = new MetaRewardLootTableDataController();
			metaRewardLootTableDataController.Init(gameDB,false);

			metaRewardChestDataController = new MetaRewardChestDataController();
			metaRewardChestDataController.Init(gameDB,false);

			whatsNewDataController = new WhatsNewDataController();
            whatsNewDataController.Init(gameDB,false);

			playerSpecialOfferDataController = new PlayerSpecialOfferDataController();
			playerSpecialOfferDataController.Init(gameDB,false);

			dailyChallengeGameConfigDataController = new DailyChallengeGameConfigDataController();
			dailyChallengeGameConfigDataController.Init(logicDB,false);

			dailyChallengeConfigDataController = new DailyChallengeConfigDataController();
			dailyChallengeConfigDataController.Init(gameDB,false);


			achievementsDataController = new AchievementsDataController();
			achievementsDataController.Init(gameDB,false);
		}

		//Get List
		public List<ItemData> GetItemsData(){
			// A list getter: returns every row the controller holds, turned into ItemData. If
			// gameDB or the controller is null, it returns an empty list and logs an error instead
			// of returning null.
			return GetGameDBValues<ItemData, Item>(itemDataController);
		}

		//Get Each One
		public ItemData GetItemData(string id){
			// A single-row getter: looks up one ItemData by id through the controller. It returns
			// null when there is no match, when the controller is null, or when gameDB is null,
			// and it logs an error in the last two cases.
			return GetMetaGameData<ItemData, Item>(id, itemDataController);
		}

		//Get List
		public List<MetaMissionData> GetMissionsData(){
			return GetGameDBValues<MetaMissionData, Mission>(missionDataController);
		}

		//Get Each One
		public MetaMissionData GetMissionData(string id){
			return GetMetaGameData<MetaMissionData, Mission>(id, missionDataController);
		}
        
		//Get List
		public List<MapData> GetMapsData(){
			return GetGameDBValues<MapData, Map>(mapDataController);
		}

		//Get Each One
		public MapData GetMapData(string id){
			return GetMetaGameData<MapData, Map>(id, mapDataController);
		}
        
		//Get List
		public List<MessageData> GetMessagesData(){
			return GetGameDBValues<MessageData, Message>(messageDataController);
		}

		//Get Each One
		public MessageData GetMessageData(string id){
			return GetMetaGameData<MessageData, Message>(id, messageDataController);
		}

		//Get List
		public List<StoryData> GetStoriesData(){
			return GetGameDBValues<StoryData, Story>(storyDataContoller);
		}

		//Get Each One
		public StoryData GetStoryData(string id){
			return GetMetaGameData<StoryData, Story>(id, storyDataContoller);
		}

		//Get List
		public List<NotificationData> GetNotificationsData(){
			return GetGameDBValues<NotificationData, Notification>(notificationDataController);
		}

		//Get Each One
		public NotificationData GetNotificationData(string id){
			return GetMetaGameData<NotificationData, Notification>(id, notificationDataController);
		}

		//Get List
		public List<PlaceData> GetPlacesData(){
			return GetGameDBValues<PlaceData, Place>(placeDataController);
		}

		//Get Each One
		public PlaceData GetPlaceData(string id){
			return GetMetaGameData<PlaceData, Place>(id, placeDataController);
		}

		public List<PlaceMetaData> GetPlaceMetasData() {
			return GetGameDBValues<PlaceMetaData, PlaceMeta>(placeMetaDataController);
		}

		public PlaceMetaData GetPlaceMetaData(string id) {
			return GetMetaGameData<PlaceMetaData, PlaceMeta>(id, placeMetaDataController);
		}

		public List<PlayerData> GetPlayersData(){
			return GetGameDBValues<PlayerData, Player>(playerDataController);
		}

		/// <summary>
		/// The id is passed as-is to PlayerDataController.GetData, so the result depends on the key
		/// that controller uses for player rows.
		/// </summary>
		public PlayerData GetPlayerData(string id){
			return GetMetaGameData<PlayerData, Player>(id, playerDataController);
		}

		public List<PlayerBoosterData> GetPlayersBoostersData() {
			return GetGameDBValues<PlayerBoosterData, PlayerBooster>(playerBoosterDataController);
		}

		/// <summary>
		/// Unlike the generic helpers, this calls the controller directly. When the controller is
		/// missing it returns null without logging, and it does not check gameDB.
		/// </summary>
		public List<PlayerBoosterData> GetPlayerBoostersData(string playerId) {
			return playerBoosterDataController != null ? playerBoosterDataController.GetPlayerBoosters(playerId) : null;
		}
		
		public PlayerBoosterData GetPlayerBoosterData(string playerId, string powerUpId) {
			return playerBoosterDataController != null ? playerBoosterDataController.GetPlayerBooster(playerId, powerUpId) : null;
		}

		public List<PlayerEconomyData> GetPlayersEconomyData() {
			return GetGameDBValues<PlayerEconomyData, PlayerEconomy>(playerEconomyDataController);
		}

		/// <summary>
		/// The player id serves as the row key, so there is one economy row per player.
		/// </summary>
		public PlayerEconomyData GetPlayerEconomyData(string playerId) {
			return GetMetaGameData<PlayerEconomyData, PlayerEconomy>(playerId, playerEconomyDataController);
		}

		public List<PlayerExperienceLevelData> GetPlayerExperienceLevelsData() {
			return GetGameDBValues<PlayerExperienceLevelData, PlayerExperienceLevel>(playerExperienceLevelDataController);
		}

		/// <summary>
		/// Keyed by a level id rather than a player id, so this returns the shared row for one
		/// experience level.
		/// </summary>
		public PlayerExperienceLevelData GetPlayerExperienceLevelData(string levelId) {
			return GetMetaGameData<PlayerExperienceLevelData, PlayerExperienceLevel>(levelId, playerExperienceLevelDataController);
		}

		public List<PlayerInventoryItemData> GetPlayersInventoryItemsData() {
			return GetGameDBValues<PlayerInventoryItemData, PlayerInventory>(playerInventoryDataController);
		}

		public List<PlayerInventoryItemData> GetPlayerInventoryItemsData(string playerId) {
			return playerInventoryDataController != null ? playerInventoryDataController.GetPlayerInventoryItems(playerId) : null;
		}
		
		/// <summary>
		/// Looks up one inventory entry by player id and store item id together. It returns null
		/// when the controller has not been built.
		/// </summary>
		public PlayerInventoryItemData GetPlayerInventoyItemData(string playerId, string storeItemId) {
			return playerInventoryDataController != null ? playerInventoryDataController.GetPlayerInventoryItemData(playerId, storeItemId) : null;
		}

		public List<PlayerItemData> GetPlayersItemsData() {
			return GetGameDBValues<PlayerItemData, PlayerItem>(playerItemDataController);
		}

		/// <summary>
		/// Returns the mission rows of all players unfiltered; use GetPlayerMetaMissionsData to
		/// limit the result to one player.
		/// </summary>
		public List<PlayerMetaMissionData> GetPlayersMissionData() {
			return GetGameDBValues<PlayerMetaMissionData, PlayerMetaMission>(playerMetaMissionDataController);
		}

		public List<PlayerMetaMissionData> GetPlayerMetaMissionsData(string playerId) {
			return playerMetaMissionDataController != null ? playerMetaMissionDataController.GetPlayerMetaMissions(playerId) : null;
		}

		public List<PlayerDailyRewardData> GetPlayersDailyRewardsData()
		{
			return GetGameDBValues<PlayerDailyRewardData, PlayerDailyReward>(playerDailyRewardDataController);
		}

		public List<PlayerItemData> GetPlayerItemsData(string playerId) {
			return playerItemDataController != null ? playerItemDataController.GetPlayerItems(playerId) : null;
		}
		
		/// <summary>
		/// The second key is an item tier id, so one player can have several rows in this
		/// controller, one per tier.
		/// </summary>
		public PlayerItemData GetPlayerItemData(string playerId, string itemTierId) {
			return playerItemDataController != null ? playerItemDataController.GetPlayerItemData(playerId, itemTierId) : null;
		}

		public List<PlayerLevelData> GetPlayersLevelsData() {
			return GetGameDBValues<PlayerLevelData, PlayerLevel>(playerLevelDataController);
		}

		/// <summary>
		/// Looks up one player's row for a single level using both keys. It returns null without
		/// logging if the controller is missing.
		/// </summary>
		public PlayerLevelData GetPlayerLevelData(string playerId, string levelId) {
			return playerLevelDataController != null ? playerLevelDataController.GetPlayerLevelData(playerId, levelId) : null;
		}

		public List<PlayerLevelData> GetPlayerLevelsData(string playerId) {
			return playerLevelDataController != null ? playerLevelDataController.GetPlayerLevelsData(playerId) : null;
		}

		public List<PlayerPendingUnlockData> GetPlayersPendingUnlockData() {
			return GetGameDBValues<PlayerPendingUnlockData, PlayerPendingUnlock>(playerPendingUnlockDataController);
		}

		/// <summary>
		/// Returns only the given player's pending unlocks, as filtered by the controller, or null
		/// when the controller has not been built.
		/// </summary>
		public List<PlayerPendingUnlockData> GetPlayerPendingUnlocksData(string playerId) {
			return playerPendingUnlockDataController != null ? playerPendingUnlockDataController.GetPlayerPendingUnlocks(playerId) : null;
		}

		public List<PlayerPlaceData> GetPlayersPlacesData() {
			return GetGameDBValues<PlayerPlaceData, PlayerPlace>(playerPlaceDataController);
		}

		public List<PlayerPlaceData> GetPlayerPlacesData(string playerId) {
			return playerPlaceDataController != null ? playerPlaceDataController.GetPlayerPlaces(playerId) : null;
		}
		
		public PlayerPlaceData GetPlayerPlaceData(string playerId, string placeId) {
			return playerPlaceDataController != null ? playerPlaceDataController.GetPlayerPlaceData(playerId, placeId) : null;
		}

		public List<PlayerPowerUpData> GetPlayersPowerUpsData() {
			return GetGameDBValues<PlayerPowerUpData, PlayerPowerUp>(playerPowerUpDataController);
		}

		public List<PlayerPowerUpData> GetPlayerPowerUpsData(string playerId) {
			return playerPowerUpDataController != null ? playerPowerUpDataController.GetPlayerPowerUps(playerId) : null;
		}

		public PlayerPowerUpData GetPlayerPowerUpData(string playerId, string powerUpId) {
			return playerPowerUpDataController != null ? playerPowerUpDataController.GetPlayerPowerUp(playerId, powerUpId) : null;
		}

		public List<PlayerProgressionData> GetPlayersProgressionData() {
			return GetGameDBValues<PlayerProgressionData, PlayerProgression>(playerProgressionDataController);
		}

		/// <summary>
		/// Goes through GetMetaGameData, so a missing controller or gameDB is logged before null is
		/// returned.
		/// </summary>
		public PlayerProgressionData GetPlayerProgressionData(string id) {
			return GetMetaGameData<PlayerProgressionData, PlayerProgression>(id, playerProgressionDataController);
		}

		public List<PlayerSettingsData> GetPlayersSettingsData() {
			return GetGameDBValues<PlayerSettingsData, PlayerSetting>(playerSettingDataController);
		}
		
		public PlayerSettingsData GetPlayerSettingsData(string playerId) {
			return GetMetaGameData<PlayerSettingsData, PlayerSetting>(playerId, playerSettingDataController);
		}

		public List<PlayerStateData> GetPlayersStateData() {
			return GetGameDBValues<PlayerStateData, PlayerState>(playerStateDataController);
		}
		
		public PlayerStateData GetPlayerStateData(string playerId) {
			return GetMetaGameData<PlayerStateData, PlayerState>(playerId, playerStateDataController);
		}

		/// <summary>
		/// Despite the name, this returns every PlayerReward row for all players. For one player's
		/// row, use GetPlayerRewardData.
		/// </summary>
		public List<PlayerRewardData> GetPlayerRewardsData() {
			return GetGameDBValues<PlayerRewardData, PlayerReward>(playerRewardDataController);
		}
		
		public PlayerRewardData GetPlayerRewardData(string playerId) {
			return GetMetaGameData<PlayerRewardData, PlayerReward>(playerId, playerRewardDataController);
		}

		/// <summary>
		/// One recipes row per player, keyed by player id. A missing controller gives null and a
		/// logged error.
		/// </summary>
		public PlayerRecipesData GetPlayerRecipesData(string playerId) {
			return GetMetaGameData<PlayerRecipesData, PlayerRecipes>(playerId, playerRecipesDataController);
		}

		public PlayerLeaderboardData GetPlayerLeaderboardData(string playerId) {
			return GetMetaGameData<PlayerLeaderboardData, PlayerLeaderboard>(playerId, playerLeaderboardDataController);
		}

		/// <summary>
		/// Returns all video reward rows for all players, not one player's data.
		/// </summary>
		public List<PlayerVideoRewardData> GetPlayerVideoRewardData()
		{
			return GetGameDBValues<PlayerVideoRewardData, PlayerVideoReward>(playerVideoRewardDataController);
		}


		public List<ProductInAppData> GetInAppProductsData() {
		 	return GetGameDBValues<ProductInAppData, ProductInApp>(productInAppDataController);
		}
		
		public ProductInAppData GetInAppProductData(string id) {
		 	return GetMetaGameData<ProductInAppData, ProductInApp>(id, productInAppDataController);
		}

		public List<ItemSkinData> GetItemsSkinsData() {
		 	return GetGameDBValues<ItemSkinData, ItemSkin>(itemSkinDataController);
		}
		
		public ItemSkinData GetItemSkinData(string id) {
		 	return GetMetaGameData<ItemSkinData, ItemSkin>(id, itemSkinDataController);
		}

		public List<ProductData> GetProductsData() {
			return GetGameDBValues<ProductData, Product>(productDataController);
		}
		
		public ProductData GetProductData(string id) {
			return GetMetaGameData<ProductData, Product>(id, productDataController);
		}

		/// <summary>
		/// Backed by rewardDataController, whose rows are ProductReward, so these are product
		/// rewards rather than player or meta rewards.
		/// </summary>
		public List<ProductRewardData> GetProductRewardsData() {
			return GetGameDBValues<ProductRewardData, ProductReward>(rewardDataController);
		}
		
		public ProductRewardData GetProductRewardData(string id) {
			return GetMetaGameData<ProductRewardData, ProductReward>(id, rewardDataController);
		}

		public List<TipData> GetTips() {
			return GetGameDBValues<TipData, Tip>(tipDataController);
		}

		/// <summary>
		/// Returns every ChefTexts row as ChefTextData. An empty list means the controller or
		/// gameDB is missing, or the controller returned no rows.
		/// </summary>
		public List<ChefTextData> GetChefText() {
			return GetGameDBValues<ChefTextData, ChefTexts>(chefTextDataController);
		}
		
		public TipData GetTipData(string id) {
			return GetMetaGameData<TipData, Tip>(id, tipDataController);
		}

		public RecipeData GetRecipeData(string id){
			return GetMetaGameData<RecipeData, Recipe>(id, recipeDataController);
		}

		public List<RecipeData> GetRecipes(){
			return GetGameDBValues<RecipeData, Recipe>(recipeDataController);
		}

		public RecipePageData GetRecipePageData(string id){
			return GetMetaGameData<RecipePageData, RecipePage>(id, recipePageDataController);
		}

		public List<RecipePageData> GetRecipePages(){
			return GetGameDBValues<RecipePageData, RecipePage>(recipePageDataController);
		}

		public RecipeThumbnailConfigData GetRecipeThumbnailConfigData(string id){
			return GetMetaGameData<RecipeThumbnailConfigData, RecipeThumbnailConfig>(id, recipeThumbnailDataController);
		}

		public RecipeTileCollectorConfigData GetRecipeTileCollectorConfigData(string id){
			return GetMetaGameData<RecipeTileCollectorConfigData, RecipeTileCollectorConfig>(id, recipeTileCollectorDataController);
		}

		public List<RecipeTileCollectorConfigData> GetAllRecipesTileCollectorConfigsData(){
			return GetGameDBValues<RecipeTileCollectorConfigData, RecipeTileCollectorConfig>(recipeTileCollectorDataController);
		}

		/// <summary>
		/// Filters every tile-collector config down to those whose recipeId equals the argument. It
		/// clones each match, so the caller gets its own copies. Example: with configs for recipes
		/// "a", "b" and "a" in that order, asking for "a" gives a list of two clones in that order.
		/// </summary>
		public List<RecipeTileCollectorConfigData> GetRecipeTileCollectorsConfigData(string recipeId){
			// Starts as an empty list, so the method returns an empty list rather than null when
			// nothing matches or nothing is loaded.
			List<RecipeTileCollectorConfigData> tileCollectorConfigs = new List<RecipeTileCollectorConfigData>();

			List<RecipeTileCollectorConfigData> allRecipesTileCollectorConfigsData = GetAllRecipesTileCollectorConfigsData();
			if(allRecipesTileCollectorConfigsData != null && allRecipesTileCollectorConfigsData.Count > 0){
				foreach(RecipeTileCollectorConfigData recipeTileCollectorConfigData in allRecipesTileCollectorConfigsData){
					// Null entries are skipped. recipeId is the object Equals is called on, so it
					// must not be null once any non-null config exists.
					if(recipeTileCollectorConfigData != null && recipeId.Equals(recipeTileCollectorConfigData.recipeId)){
                        // Clone returns object, so the copy is cast back to the config type before
                        // it is added.
                        tileCollectorConfigs.Add((RecipeTileCollectorConfigData) recipeTileCollectorConfigData.Clone());
					}
				}
			}

			return tileCollectorConfigs;
		}

		public VideoRewardData GetVideoRewardData(string id){
			return GetMetaGameData<VideoRewardData, VideoReward>(id, videoRewardDataController);
		}

		public List<VideoRewardData> GetVideoRewardsData() {
			return GetGameDBValues<VideoRewardData, VideoReward>(videoRewardDataController);
		}

		/// <summary>
		/// The row type comes from ZalvaNexLogic because this controller was initialized from
		/// logicDB.
		/// </summary>
		public VideoRewardConfigData GetVideoRewardConfigData(string id){
			return GetMetaGameData<VideoRewardConfigData, ZalvaNexLogic.VideoRewardConfig>(id, videoRewardConfigDataController);
		}

		public LocalizationKeyData GetLocalizationKeyData(string id){
			return GetMetaGameData<LocalizationKeyData, LocalizationKey>(id, localizationKeyDataController);
		}

		public List<LocalizationKeyData> GetLocalizationKeys(){
			return GetGameDBValues<LocalizationKeyData, LocalizationKey>(localizationKeyDataController);
		}

		public List<SpecialOfferData> GetSpecialOffers(){
			return GetGameDBValues<SpecialOfferData, SpecialOffer>(specialOffersDataController);
		}

		/// <summary>
		/// Looks up one special offer definition by id. For per-player offer state, use
		/// GetPlayerSpecialOffers.
		/// </summary>
		public SpecialOfferData GetSpecialOffer(string id){
			return GetMetaGameData<SpecialOfferData, SpecialOffer>(id, specialOffersDataController);
		}

		public List<MissionBigChestData> GetMissionBigChestsData() {
			return GetGameDBValues<MissionBigChestData, MissionBigChest>(missionBigChestDataController);
		}

		public MissionBigChestData GetMissionBigChestData(string chestId) {
			return GetMetaGameData<MissionBigChestData, MissionBigChest>(chestId, missionBigChestDataController);
		}

		public List<MetaRewardData> GetMetaRewardsData() {
			return GetGameDBValues<MetaRewardData, MetaReward>(metaRewardDataController);
		}

		public MetaRewardData GetMetaRewardData(string id) {
			return GetMetaGameData<MetaRewardData, MetaReward>(id, metaRewardDataController);
		}

		public List<MetaRewardLootTableData> GetMetaRewardLootTablesData() {
			return GetGameDBValues<MetaRewardLootTableData, MetaRewardLootTable>(metaRewardLootTableDataController);
		}

		public MetaRewardLootTableData GetMetaRewardLootTableData(string id) {
			return GetMetaGameData<MetaRewardLootTableData, MetaRewardLootTable>(id, metaRewardLootTableDataController);
		}

		public List<MetaRewardChestData> GetMetaRewardChestsData() {
			return GetGameDBValues<MetaRewardChestData, MetaRewardChest>(metaRewardChestDataController);
		}

		public MetaRewardChestData GetMetaRewardChestData(string id) {
			return GetMetaGameData<MetaRewardChestData, MetaRewardChest>(id, metaRewardChestDataController);
		}

		/// <summary>
		/// Finds a chest by its pair of system and type enums rather than by string id. It scans
		/// the full chest list in the order the controller returns it.
		/// </summary>
		public MetaRewardChestData GetMetaRewardChestData(MetaRewardSystem system, MetaRewardType type) {
			MetaRewardChestData reward = null;

			List<MetaRewardChestData> chests = GetMetaRewardChestsData();
			if(chests != null && chests.Count > 0) {
				foreach(MetaRewardChestData chest in chests) {
					// Both enums must match, and the first chest that matches wins, so any later
					// duplicate with the same pair is never returned.
					if(chest.type == type && chest.system == system) {
						reward = chest;
						break;
					}
				}
			}

			// Stays null when the chest list is empty or no chest has the requested pair.
			return reward;
		}

		/// <summary>
		/// Like the video reward config, this reads a ZalvaNexLogic row type from a controller
		/// initialized from logicDB.
		/// </summary>
		public DailyChallengeGameConfigData GetDailyChallengeGameConfigData(string id) {
			return GetMetaGameData<DailyChallengeGameConfigData, ZalvaNexLogic.DailyChallengeGameConfig>(id, dailyChallengeGameConfigDataController);
		}

		public List<DailyChallengeConfigData> GetAllDailyChallengeConfigs() {
			return GetGameDBValues<DailyChallengeConfigData, DailyChallengeConfig>(dailyChallengeConfigDataController);
		}

		public DailyChallengeConfigData GetDailyChallengeConfigData(string id) {
			return GetMetaGameData<DailyChallengeConfigData, DailyChallengeConfig>(id, dailyChallengeConfigDataController);
		}

		public List<AchievementsData> GetAllAchievements() {
			return GetGameDBValues<AchievementsData, Achievements>(achievementsDataController);
		}

		public AchievementsData GetAchievementData(string id) {
			return GetMetaGameData<AchievementsData, Achievements>(id, achievementsDataController);
		}

		/// <summary>
		/// Reads the category factor straight from gameDB's MetaRewardSystemTable, with no
		/// controller involved. gameDB must be non-null here, because, unlike the generic helpers,
		/// this method does not check it.
		/// </summary>
		public int GetMetaRewardSystemCategoryFactor(MetaRewardSystem system) {
			// Starts at 0, which is what callers get when the table has no row for the given
			// system.
			int catFactor = 0;

			// The table is keyed directly by the system enum value, so no string id is involved.
			ZalvaNex.MetaRewardSystem rwdSys = gameDB.MetaRewardSystemTable.GetByKey(system);
			if(rwdSys != null) {
				catFactor = rwdSys.categoryFactorVal;
			}

			return catFactor;
		}

		/// <summary>
		/// Same direct table lookup as GetMetaRewardSystemCategoryFactor, but it returns the
		/// category type. The fallback is MetaRewardCategoryType.None when the system has no row.
		/// </summary>
		public MetaRewardCategoryType GetMetaRewardSystemCategoryType(MetaRewardSystem system) {
			MetaRewardCategoryType catType = MetaRewardCategoryType.None;

			ZalvaNex.MetaRewardSystem rwdSys = gameDB.MetaRewardSystemTable.GetByKey(system);
			if(rwdSys != null) {
				catType = rwdSys.categoryTypeVal;
			}

			return catType;
		}

		/// <summary>
		/// Despite the plural name, this returns the single PlayerSpecialOfferData row keyed by the
		/// player id.
		/// </summary>
		public PlayerSpecialOfferData GetPlayerSpecialOffers(string playerId){
			return GetMetaGameData<PlayerSpecialOfferData, PlayerSpecialOffer>(playerId, playerSpecialOfferDataController);
		}

		public WhatsNewData GetWhatsNewData(string id)
		{
			return GetMetaGameData<WhatsNewData, WhatsNew>(id, whatsNewDataController);
		}

		/// <summary>
		/// Returns every WhatsNew row. As with the other list getters, a missing controller or
		/// gameDB gives an empty list and a logged error.
		/// </summary>
		public List<WhatsNewData> GetAllWhatsNew()
		{
			return GetGameDBValues<WhatsNewData, WhatsNew>(whatsNewDataController);
		}

		/*
		// Updater Data
		*/
		public VersionUpdaterData.UpdaterData GetUpdaterData(string id) {
			// Loads the updater asset from Resources on every call and returns the first entry
			// whose versionId equals id. It returns null if the asset is missing, the asset has no
			// entries, or nothing matches.
			VersionUpdaterData.UpdaterData data = null;

			// The asset path is fixed, and getUpdaterVersionsId reads the same path, so both
			// methods see the same list of entries.
			VersionUpdaterData versionUpdaterData = Resources.Load<VersionUpdaterData>("Updater/VersionUpdater");
			if(versionUpdaterData != null && versionUpdaterData.data != null && versionUpdaterData.data.Count > 0) {
				foreach(VersionUpdaterData.UpdaterData updaterData in versionUpdaterData.data) {
					// Entries that are null or have an empty versionId are skipped before
					// comparing. id is the object Equals is called on, so it must be non-null
					// whenever a usable entry exists.
					if(updaterData != null && !string.IsNullOrEmpty(updaterData.versionId) &&
						id.Equals(updaterData.versionId)) {
						data = updaterData;
						// Stops at the first match, so if two entries share a versionId, the
						// earlier one in the asset's list is returned.
						break;
					}
				}
			}

			return data;
		}


		//Get List
		protected virtual List<T> GetGameDBValues<T,K>(DataController<T, K> dataController) where T : class, new() where K : GameDBLibrary.RowBase {
			// Shared by every list getter. It starts from an empty list, so a failure gives an
			// empty list rather than null. Because the method is virtual, a subclass can change
			// how rows are fetched for every list getter at once.
			List<T> values = new List<T>();
			
			if(gameDB != null) {
				if(dataController != null){
					// The empty list is replaced by whatever the controller's GetValues returns.
					values = dataController.GetValues();
				}
				else{
					// The log names this runtime type and the requested data type, which shows
					// which getter's controller was never built.
					Debug.LogError("["+GetType().Name+"] Unable to find dataController for "+ typeof(T));
				}
			} else {
				// gameDB is checked first, so a missing database is reported even when the
				// controller exists.
				Debug.LogError("["+GetType().Name+"] Unable to find gameDB.");
			}
			
			return values;
		}
		
		//Get Each One
		protected virtual T GetMetaGameData<T,K>(string id , DataController<T, K> dataController) where T : class, new() where K : GameDBLibrary.RowBase {
			// Shared by every single-row getter. It returns null for a missing gameDB, a missing
			// controller, or an id the controller cannot resolve. Only the first two cases are
			// logged here.
			T itemData = null;

			if(gameDB != null) {
				if(dataController != null)
				{
					// What the controller does with an unknown or null id is decided inside
					// GetData; this method passes the result on unchanged.
					itemData = dataController.GetData(id);
				}
				else{
					Debug.LogError("["+GetType().Name+"] Unable to find dataController for "+ typeof(T));
				}
			} else {
				Debug.LogError("["+GetType().Name+"] Unable to find gameDB.");
			}
			
			// Null here means either a failed lookup or a missing dependency, and the caller
			// cannot tell the two apart without the error log.
			return itemData;
		}

		/// <summary>
		/// Builds the list of options from the updater asset's version ids, in asset order, keeping
		/// duplicates. Example: entries with versionIds "a", empty, null and "b" give ["a", "b"].
		/// If the asset loads but yields no usable ids, the result is ["No Versions"]. If the asset
		/// itself cannot be loaded, the result is null.
		/// </summary>
		public string[] getUpdaterVersionsId(){

            string[] dropdownOptions = null; 

            // Unused assets are unloaded and a full garbage collection is forced on every call,
            // before the asset is loaded.
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
			// Same Resources path as GetUpdaterData.
			VersionUpdaterData versionUpdaterData = Resources.Load<VersionUpdaterData>("Updater/VersionUpdater");
			if(versionUpdaterData != null){
                List<string> dropdownKeys = new List<string>(); 
                if(versionUpdaterData != null && versionUpdaterData.data != null && versionUpdaterData.data.Count > 0) {
                    foreach(VersionUpdaterData.UpdaterData updaterData in versionUpdaterData.data) {
						if(updaterData != null && !string.IsNullOrEmpty(updaterData.versionId)) {
                            dropdownKeys.Add(updaterData.versionId);
						}
					}
				}
                // The placeholder makes sure a loaded asset never produces an empty array: callers
                // get either real version ids or the single "No Versions" entry.
                if(dropdownKeys == null || dropdownKeys.Count <= 0) {
                    dropdownKeys = new List<string>{ "No Versions" };
                }

                if(dropdownKeys != null && dropdownKeys.Count > 0) {
                    dropdownOptions = dropdownKeys.ToArray();
                }
			}

            // Null only when Resources.Load found no VersionUpdaterData at the path, so callers
            // must check for null before using the array.
            return dropdownOptions;
        }
	}
}
