/*
 * Builds the game's data store. It registers one typed table per data schema, connects logging and
 * web-request helpers for Unity, and loads its content from a Unity resource asset. The
 * constructor fills the base class's Tables collection, keying each table by its schema's
 * TableName, and gives each table a factory for its rows. The typed properties read the same
 * collection back under the same key and cast the result. Load runs on a constructed instance and
 * passes the asset's text, or its deserialized bytes, to the base Import. Each construction also
 * replaces two static helpers for the whole process.
 */
using System;
using GameDBLibrary;
using System.Xml.Serialization;
using UnityEngine;
using GameDBLibraryUnity;

namespace ZalvaNex
{
    /// <summary>
    /// The base class supplies the Tables collection, Logger, Name and Import used here. This class
    /// only decides which tables exist, which logger and web helpers are installed, and how the
    /// data asset reaches Import.
    /// </summary>
    public class GameDB : GameDBBase
    {
        /// <summary>
        /// Passes the caller's name and the fixed second argument "BSF" to the base constructor, so
        /// the base state exists before the body adds any table. The name is not checked here for
        /// null or empty, and it later appears in Load's error message.
        /// </summary>
        public GameDB(string name) : base(name, "BSF")
        {
            // Each registration pairs a schema's TableName with a table object built around a
            // factory lambda. The lambda captures this instance, so every row the table builds
            // through it gets its key and a reference back to this particular database rather than
            // to any global one. To add a table, supply its row, table and schema types, one line
            // here and one matching property in the block below, all using the same TableName key.
            this.Tables.Add(ZalvaNex.AchievementsSchema.TableName, new ZalvaNex.AchievementsTable(key => new ZalvaNex.Achievements(key, this)));
            // Registration uses a string key only. A typed property finds its table again only if
            // both places use the same schema constant. If a copied line keeps a wrong type name
            // in one of the three positions, the stored object and the property's cast disagree,
            // and the mismatch only shows when that property is read.
            this.Tables.Add(ZalvaNex.AimSchema.TableName, new ZalvaNex.AimTable(key => new ZalvaNex.Aim(key, this)));
            this.Tables.Add(ZalvaNex.BoosterSchema.TableName, new ZalvaNex.BoosterTable(key => new ZalvaNex.Booster(key, this)));
            this.Tables.Add(ZalvaNex.CameraConfigSchema.TableName, new ZalvaNex.CameraConfigTable(key => new ZalvaNex.CameraConfig(key, this)));
            this.Tables.Add(ZalvaNex.CameraShakeConfigSchema.TableName, new ZalvaNex.CameraShakeConfigTable(key => new ZalvaNex.CameraShakeConfig(key, this)));
            this.Tables.Add(ZalvaNex.CellSchema.TableName, new ZalvaNex.CellTable(key => new ZalvaNex.Cell(key, this)));
            this.Tables.Add(ZalvaNex.CellLayerConfigSchema.TableName, new ZalvaNex.CellLayerConfigTable(key => new ZalvaNex.CellLayerConfig(key, this)));
            this.Tables.Add(ZalvaNex.CharacterSchema.TableName, new ZalvaNex.CharacterTable(key => new ZalvaNex.Character(key, this)));
            this.Tables.Add(ZalvaNex.CharacterAnimationSchema.TableName, new ZalvaNex.CharacterAnimationTable(key => new ZalvaNex.CharacterAnimation(key, this)));
            this.Tables.Add(ZalvaNex.ChefTextsSchema.TableName, new ZalvaNex.ChefTextsTable(key => new ZalvaNex.ChefTexts(key, this)));
            this.Tables.Add(ZalvaNex.ContinueSetsSchema.TableName, new ZalvaNex.ContinueSetsTable(key => new ZalvaNex.ContinueSets(key, this)));
            this.Tables.Add(ZalvaNex.DailyChallengeConfigSchema.TableName, new ZalvaNex.DailyChallengeConfigTable(key => new ZalvaNex.DailyChallengeConfig(key, this)));
            this.Tables.Add(ZalvaNex.DailyChallengePriceConfigSchema.TableName, new ZalvaNex.DailyChallengePriceConfigTable(key => new ZalvaNex.DailyChallengePriceConfig(key, this)));
            this.Tables.Add(ZalvaNex.DailyChallengeStreakSchema.TableName, new ZalvaNex.DailyChallengeStreakTable(key => new ZalvaNex.DailyChallengeStreak(key, this)));
            this.Tables.Add(ZalvaNex.DirectionSchema.TableName, new ZalvaNex.DirectionTable(key => new ZalvaNex.Direction(key, this)));
            this.Tables.Add(ZalvaNex.EffectSchema.TableName, new ZalvaNex.EffectTable(key => new ZalvaNex.Effect(key, this)));
            this.Tables.Add(ZalvaNex.EffectSoundConfigSchema.TableName, new ZalvaNex.EffectSoundConfigTable(key => new ZalvaNex.EffectSoundConfig(key, this)));
            this.Tables.Add(ZalvaNex.ItemSchema.TableName, new ZalvaNex.ItemTable(key => new ZalvaNex.Item(key, this)));
            this.Tables.Add(ZalvaNex.ItemSkinSchema.TableName, new ZalvaNex.ItemSkinTable(key => new ZalvaNex.ItemSkin(key, this)));
            this.Tables.Add(ZalvaNex.ItemTierSchema.TableName, new ZalvaNex.ItemTierTable(key => new ZalvaNex.ItemTier(key, this)));
            this.Tables.Add(ZalvaNex.LayerSchema.TableName, new ZalvaNex.LayerTable(key => new ZalvaNex.Layer(key, this)));
            this.Tables.Add(ZalvaNex.LayerAnimationCondigSchema.TableName, new ZalvaNex.LayerAnimationCondigTable(key => new ZalvaNex.LayerAnimationCondig(key, this)));
            this.Tables.Add(ZalvaNex.LayerCellSchema.TableName, new ZalvaNex.LayerCellTable(key => new ZalvaNex.LayerCell(key, this)));
            this.Tables.Add(ZalvaNex.LayerEffectConfigSchema.TableName, new ZalvaNex.LayerEffectConfigTable(key => new ZalvaNex.LayerEffectConfig(key, this)));
            this.Tables.Add(ZalvaNex.LayerGolemSchema.TableName, new ZalvaNex.LayerGolemTable(key => new ZalvaNex.LayerGolem(key, this)));
            this.Tables.Add(ZalvaNex.LayerMovesCountDownSchema.TableName, new ZalvaNex.LayerMovesCountDownTable(key => new ZalvaNex.LayerMovesCountDown(key, this)));
            this.Tables.Add(ZalvaNex.LayerSoundConfigSchema.TableName, new ZalvaNex.LayerSoundConfigTable(key => new ZalvaNex.LayerSoundConfig(key, this)));
            this.Tables.Add(ZalvaNex.LayerTileSchema.TableName, new ZalvaNex.LayerTileTable(key => new ZalvaNex.LayerTile(key, this)));
            this.Tables.Add(ZalvaNex.LevelSchema.TableName, new ZalvaNex.LevelTable(key => new ZalvaNex.Level(key, this)));
            this.Tables.Add(ZalvaNex.LevelTutorialSchema.TableName, new ZalvaNex.LevelTutorialTable(key => new ZalvaNex.LevelTutorial(key, this)));
            this.Tables.Add(ZalvaNex.LocalizationKeySchema.TableName, new ZalvaNex.LocalizationKeyTable(key => new ZalvaNex.LocalizationKey(key, this)));
            this.Tables.Add(ZalvaNex.LoseConditionSchema.TableName, new ZalvaNex.LoseConditionTable(key => new ZalvaNex.LoseCondition(key, this)));
            this.Tables.Add(ZalvaNex.LoseConditionEffectConfigSchema.TableName, new ZalvaNex.LoseConditionEffectConfigTable(key => new ZalvaNex.LoseConditionEffectConfig(key, this)));
            this.Tables.Add(ZalvaNex.LoseConditionMovesSchema.TableName, new ZalvaNex.LoseConditionMovesTable(key => new ZalvaNex.LoseConditionMoves(key, this)));
            this.Tables.Add(ZalvaNex.MapSchema.TableName, new ZalvaNex.MapTable(key => new ZalvaNex.Map(key, this)));
            this.Tables.Add(ZalvaNex.MatchConfigSchema.TableName, new ZalvaNex.MatchConfigTable(key => new ZalvaNex.MatchConfig(key, this)));
            this.Tables.Add(ZalvaNex.MatchEffectSchema.TableName, new ZalvaNex.MatchEffectTable(key => new ZalvaNex.MatchEffect(key, this)));
            this.Tables.Add(ZalvaNex.MatchRuleSchema.TableName, new ZalvaNex.MatchRuleTable(key => new ZalvaNex.MatchRule(key, this)));
            this.Tables.Add(ZalvaNex.MessageSchema.TableName, new ZalvaNex.MessageTable(key => new ZalvaNex.Message(key, this)));
            this.Tables.Add(ZalvaNex.MetaRewardSchema.TableName, new ZalvaNex.MetaRewardTable(key => new ZalvaNex.MetaReward(key, this)));
            this.Tables.Add(ZalvaNex.MetaRewardChestSchema.TableName, new ZalvaNex.MetaRewardChestTable(key => new ZalvaNex.MetaRewardChest(key, this)));
            // The row type here is itself named MetaRewardLootTable, so by the same X, XTable,
            // XSchema pattern as every other line its table type becomes MetaRewardLootTableTable.
            this.Tables.Add(ZalvaNex.MetaRewardLootTableSchema.TableName, new ZalvaNex.MetaRewardLootTableTable(key => new ZalvaNex.MetaRewardLootTable(key, this)));
            this.Tables.Add(ZalvaNex.MetaRewardLootTableItemSchema.TableName, new ZalvaNex.MetaRewardLootTableItemTable(key => new ZalvaNex.MetaRewardLootTableItem(key, this)));
            this.Tables.Add(ZalvaNex.MetaRewardSystemSchema.TableName, new ZalvaNex.MetaRewardSystemTable(key => new ZalvaNex.MetaRewardSystem(key, this)));
            this.Tables.Add(ZalvaNex.MissionSchema.TableName, new ZalvaNex.MissionTable(key => new ZalvaNex.Mission(key, this)));
            this.Tables.Add(ZalvaNex.MissionBigChestSchema.TableName, new ZalvaNex.MissionBigChestTable(key => new ZalvaNex.MissionBigChest(key, this)));
            this.Tables.Add(ZalvaNex.MissionBigChestRewardSchema.TableName, new ZalvaNex.MissionBigChestRewardTable(key => new ZalvaNex.MissionBigChestReward(key, this)));
            this.Tables.Add(ZalvaNex.MissionCategorySchema.TableName, new ZalvaNex.MissionCategoryTable(key => new ZalvaNex.MissionCategory(key, this)));
            this.Tables.Add(ZalvaNex.MissionLevelSchema.TableName, new ZalvaNex.MissionLevelTable(key => new ZalvaNex.MissionLevel(key, this)));
            this.Tables.Add(ZalvaNex.MissionRewardSchema.TableName, new ZalvaNex.MissionRewardTable(key => new ZalvaNex.MissionReward(key, this)));
            this.Tables.Add(ZalvaNex.MissionStarSchema.TableName, new ZalvaNex.MissionStarTable(key => new ZalvaNex.MissionStar(key, this)));
            this.Tables.Add(ZalvaNex.MissionTierSchema.TableName, new ZalvaNex.MissionTierTable(key => new ZalvaNex.MissionTier(key, this)));
            this.Tables.Add(ZalvaNex.MissionTokenSchema.TableName, new ZalvaNex.MissionTokenTable(key => new ZalvaNex.MissionToken(key, this)));
            this.Tables.Add(ZalvaNex.MissionTokenInfoSchema.TableName, new ZalvaNex.MissionTokenInfoTable(key => new ZalvaNex.MissionTokenInfo(key, this)));
            this.Tables.Add(ZalvaNex.MissionTokenTypeSchema.TableName, new ZalvaNex.MissionTokenTypeTable(key => new ZalvaNex.MissionTokenType(key, this)));
            this.Tables.Add(ZalvaNex.NotificationSchema.TableName, new ZalvaNex.NotificationTable(key => new ZalvaNex.Notification(key, this)));
            this.Tables.Add(ZalvaNex.PlaceSchema.TableName, new ZalvaNex.PlaceTable(key => new ZalvaNex.Place(key, this)));
            this.Tables.Add(ZalvaNex.PlaceMetaSchema.TableName, new ZalvaNex.PlaceMetaTable(key => new ZalvaNex.PlaceMeta(key, this)));
            this.Tables.Add(ZalvaNex.PlayerSchema.TableName, new ZalvaNex.PlayerTable(key => new ZalvaNex.Player(key, this)));
            this.Tables.Add(ZalvaNex.PlayerBoosterSchema.TableName, new ZalvaNex.PlayerBoosterTable(key => new ZalvaNex.PlayerBooster(key, this)));
            this.Tables.Add(ZalvaNex.PlayerDailyRewardSchema.TableName, new ZalvaNex.PlayerDailyRewardTable(key => new ZalvaNex.PlayerDailyReward(key, this)));
            this.Tables.Add(ZalvaNex.PlayerEconomySchema.TableName, new ZalvaNex.PlayerEconomyTable(key => new ZalvaNex.PlayerEconomy(key, this)));
            this.Tables.Add(ZalvaNex.PlayerExperienceLevelSchema.TableName, new ZalvaNex.PlayerExperienceLevelTable(key => new ZalvaNex.PlayerExperienceLevel(key, this)));
            this.Tables.Add(ZalvaNex.PlayerFtueSchema.TableName, new ZalvaNex.PlayerFtueTable(key => new ZalvaNex.PlayerFtue(key, this)));
            this.Tables.Add(ZalvaNex.PlayerInventorySchema.TableName, new ZalvaNex.PlayerInventoryTable(key => new ZalvaNex.PlayerInventory(key, this)));
            this.Tables.Add(ZalvaNex.PlayerItemSchema.TableName, new ZalvaNex.PlayerItemTable(key => new ZalvaNex.PlayerItem(key, this)));
            this.Tables.Add(ZalvaNex.PlayerItemPendingUnlockSchema.TableName, new ZalvaNex.PlayerItemPendingUnlockTable(key => new ZalvaNex.PlayerItemPendingUnlock(key, this)));
            this.Tables.Add(ZalvaNex.PlayerJsonSchema.TableName, new ZalvaNex.PlayerJsonTable(key => new ZalvaNex.PlayerJson(key, this)));
            this.Tables.Add(ZalvaNex.PlayerLeaderboardSchema.TableName, new ZalvaNex.PlayerLeaderboardTable(key => new ZalvaNex.PlayerLeaderboard(key, this)));
            this.Tables.Add(ZalvaNex.PlayerLevelSchema.TableName, new ZalvaNex.PlayerLevelTable(key => new ZalvaNex.PlayerLevel(key, this)));
            this.Tables.Add(ZalvaNex.PlayerMetaMissionSchema.TableName, new ZalvaNex.PlayerMetaMissionTable(key => new ZalvaNex.PlayerMetaMission(key, this)));
            this.Tables.Add(ZalvaNex.PlayerMissionSchema.TableName, new ZalvaNex.PlayerMissionTable(key => new ZalvaNex.PlayerMission(key, this)));
            this.Tables.Add(ZalvaNex.PlayerMissionPendingRewardSchema.TableName, new ZalvaNex.PlayerMissionPendingRewardTable(key => new ZalvaNex.PlayerMissionPendingReward(key, this)));
            this.Tables.Add(ZalvaNex.PlayerPendingUnlockSchema.TableName, new ZalvaNex.PlayerPendingUnlockTable(key => new ZalvaNex.PlayerPendingUnlock(key, this)));
            this.Tables.Add(ZalvaNex.PlayerPlaceSchema.TableName, new ZalvaNex.PlayerPlaceTable(key => new ZalvaNex.PlayerPlace(key, this)));
            this.Tables.Add(ZalvaNex.PlayerPowerUpSchema.TableName, new ZalvaNex.PlayerPowerUpTable(key => new ZalvaNex.PlayerPowerUp(key, this)));
            this.Tables.Add(ZalvaNex.PlayerProgressionSchema.TableName, new ZalvaNex.PlayerProgressionTable(key => new ZalvaNex.PlayerProgression(key, this)));
            this.Tables.Add(ZalvaNex.PlayerRecipesSchema.TableName, new ZalvaNex.PlayerRecipesTable(key => new ZalvaNex.PlayerRecipes(key, this)));
            this.Tables.Add(ZalvaNex.PlayerRewardSchema.TableName, new ZalvaNex.PlayerRewardTable(key => new ZalvaNex.PlayerReward(key, this)));
            this.Tables.Add(ZalvaNex.PlayerSettingSchema.TableName, new ZalvaNex.PlayerSettingTable(key => new ZalvaNex.PlayerSetting(key, this)));
            this.Tables.Add(ZalvaNex.PlayerSpecialOfferSchema.TableName, new ZalvaNex.PlayerSpecialOfferTable(key => new ZalvaNex.PlayerSpecialOffer(key, this)));
            this.Tables.Add(ZalvaNex.PlayerSpecialOfferStateSchema.TableName, new ZalvaNex.PlayerSpecialOfferStateTable(key => new ZalvaNex.PlayerSpecialOfferState(key, this)));
            this.Tables.Add(ZalvaNex.PlayerStateSchema.TableName, new ZalvaNex.PlayerStateTable(key => new ZalvaNex.PlayerState(key, this)));
            this.Tables.Add(ZalvaNex.PlayerVideoRewardSchema.TableName, new ZalvaNex.PlayerVideoRewardTable(key => new ZalvaNex.PlayerVideoReward(key, this)));
            this.Tables.Add(ZalvaNex.PopUpSchema.TableName, new ZalvaNex.PopUpTable(key => new ZalvaNex.PopUp(key, this)));
            this.Tables.Add(ZalvaNex.PowerUpSchema.TableName, new ZalvaNex.PowerUpTable(key => new ZalvaNex.PowerUp(key, this)));
            this.Tables.Add(ZalvaNex.PowerUpRechargableSchema.TableName, new ZalvaNex.PowerUpRechargableTable(key => new ZalvaNex.PowerUpRechargable(key, this)));
            this.Tables.Add(ZalvaNex.PowerUpSoundConfigSchema.TableName, new ZalvaNex.PowerUpSoundConfigTable(key => new ZalvaNex.PowerUpSoundConfig(key, this)));
            // Product and each Product-prefixed table are registered as separate, independent
            // entries; nothing in this constructor links a ProductBooster or ProductPrice table to
            // the Product table.
            this.Tables.Add(ZalvaNex.ProductSchema.TableName, new ZalvaNex.ProductTable(key => new ZalvaNex.Product(key, this)));
            this.Tables.Add(ZalvaNex.ProductBoosterSchema.TableName, new ZalvaNex.ProductBoosterTable(key => new ZalvaNex.ProductBooster(key, this)));
            this.Tables.Add(ZalvaNex.ProductContentSchema.TableName, new ZalvaNex.ProductContentTable(key => new ZalvaNex.ProductContent(key, this)));
            this.Tables.Add(ZalvaNex.ProductContinueSchema.TableName, new ZalvaNex.ProductContinueTable(key => new ZalvaNex.ProductContinue(key, this)));
            this.Tables.Add(ZalvaNex.ProductHardCoinSchema.TableName, new ZalvaNex.ProductHardCoinTable(key => new ZalvaNex.ProductHardCoin(key, this)));
            this.Tables.Add(ZalvaNex.ProductInAppSchema.TableName, new ZalvaNex.ProductInAppTable(key => new ZalvaNex.ProductInApp(key, this)));
            this.Tables.Add(ZalvaNex.ProductLiveSchema.TableName, new ZalvaNex.ProductLiveTable(key => new ZalvaNex.ProductLive(key, this)));
            this.Tables.Add(ZalvaNex.ProductMetaRewardSchema.TableName, new ZalvaNex.ProductMetaRewardTable(key => new ZalvaNex.ProductMetaReward(key, this)));
            this.Tables.Add(ZalvaNex.ProductMoveSchema.TableName, new ZalvaNex.ProductMoveTable(key => new ZalvaNex.ProductMove(key, this)));
            this.Tables.Add(ZalvaNex.ProductPackSchema.TableName, new ZalvaNex.ProductPackTable(key => new ZalvaNex.ProductPack(key, this)));
            this.Tables.Add(ZalvaNex.ProductPowerUpSchema.TableName, new ZalvaNex.ProductPowerUpTable(key => new ZalvaNex.ProductPowerUp(key, this)));
            this.Tables.Add(ZalvaNex.ProductPriceSchema.TableName, new ZalvaNex.ProductPriceTable(key => new ZalvaNex.ProductPrice(key, this)));
            this.Tables.Add(ZalvaNex.ProductProgressionSchema.TableName, new ZalvaNex.ProductProgressionTable(key => new ZalvaNex.ProductProgression(key, this)));
            this.Tables.Add(ZalvaNex.ProductRecipeSchema.TableName, new ZalvaNex.ProductRecipeTable(key => new ZalvaNex.ProductRecipe(key, this)));
            this.Tables.Add(ZalvaNex.ProductRewardSchema.TableName, new ZalvaNex.ProductRewardTable(key => new ZalvaNex.ProductReward(key, this)));
            this.Tables.Add(ZalvaNex.ProductSkinSchema.TableName, new ZalvaNex.ProductSkinTable(key => new ZalvaNex.ProductSkin(key, this)));
            this.Tables.Add(ZalvaNex.ProductSoftCoinSchema.TableName, new ZalvaNex.ProductSoftCoinTable(key => new ZalvaNex.ProductSoftCoin(key, this)));
            this.Tables.Add(ZalvaNex.RecipeSchema.TableName, new ZalvaNex.RecipeTable(key => new ZalvaNex.Recipe(key, this)));
            this.Tables.Add(ZalvaNex.RecipePageSchema.TableName, new ZalvaNex.RecipePageTable(key => new ZalvaNex.RecipePage(key, this)));
            this.Tables.Add(ZalvaNex.RecipeThumbnailConfigSchema.TableName, new ZalvaNex.RecipeThumbnailConfigTable(key => new ZalvaNex.RecipeThumbnailConfig(key, this)));
            this.Tables.Add(ZalvaNex.RecipeTileCollectorConfigSchema.TableName, new ZalvaNex.RecipeTileCollectorConfigTable(key => new ZalvaNex.RecipeTileCollectorConfig(key, this)));
            this.Tables.Add(ZalvaNex.RewardPropabilitySchema.TableName, new ZalvaNex.RewardPropabilityTable(key => new ZalvaNex.RewardPropability(key, this)));
            this.Tables.Add(ZalvaNex.ShapeSchema.TableName, new ZalvaNex.ShapeTable(key => new ZalvaNex.Shape(key, this)));
            this.Tables.Add(ZalvaNex.ShooterSchema.TableName, new ZalvaNex.ShooterTable(key => new ZalvaNex.Shooter(key, this)));
            this.Tables.Add(ZalvaNex.ShooterConfigSchema.TableName, new ZalvaNex.ShooterConfigTable(key => new ZalvaNex.ShooterConfig(key, this)));
            this.Tables.Add(ZalvaNex.ShooterSoundConfigSchema.TableName, new ZalvaNex.ShooterSoundConfigTable(key => new ZalvaNex.ShooterSoundConfig(key, this)));
            this.Tables.Add(ZalvaNex.SpecialOfferSchema.TableName, new ZalvaNex.SpecialOfferTable(key => new ZalvaNex.SpecialOffer(key, this)));
            this.Tables.Add(ZalvaNex.SpecialOfferPlacementSchema.TableName, new ZalvaNex.SpecialOfferPlacementTable(key => new ZalvaNex.SpecialOfferPlacement(key, this)));
            this.Tables.Add(ZalvaNex.SpecialOfferProductSchema.TableName, new ZalvaNex.SpecialOfferProductTable(key => new ZalvaNex.SpecialOfferProduct(key, this)));
            this.Tables.Add(ZalvaNex.SpecialOfferProductInfoSchema.TableName, new ZalvaNex.SpecialOfferProductInfoTable(key => new ZalvaNex.SpecialOfferProductInfo(key, this)));
            this.Tables.Add(ZalvaNex.SpecialOfferRequerimentSchema.TableName, new ZalvaNex.SpecialOfferRequerimentTable(key => new ZalvaNex.SpecialOfferRequeriment(key, this)));
            this.Tables.Add(ZalvaNex.SpecialOfferTierSchema.TableName, new ZalvaNex.SpecialOfferTierTable(key => new ZalvaNex.SpecialOfferTier(key, this)));
            this.Tables.Add(ZalvaNex.StageSchema.TableName, new ZalvaNex.StageTable(key => new ZalvaNex.Stage(key, this)));
            this.Tables.Add(ZalvaNex.StageBackgroundSchema.TableName, new ZalvaNex.StageBackgroundTable(key => new ZalvaNex.StageBackground(key, this)));
            this.Tables.Add(ZalvaNex.StageBaseSchema.TableName, new ZalvaNex.StageBaseTable(key => new ZalvaNex.StageBase(key, this)));
            this.Tables.Add(ZalvaNex.StageElementSchema.TableName, new ZalvaNex.StageElementTable(key => new ZalvaNex.StageElement(key, this)));
            this.Tables.Add(ZalvaNex.StageElementsSetSchema.TableName, new ZalvaNex.StageElementsSetTable(key => new ZalvaNex.StageElementsSet(key, this)));
            this.Tables.Add(ZalvaNex.StageObstacleSchema.TableName, new ZalvaNex.StageObstacleTable(key => new ZalvaNex.StageObstacle(key, this)));
            this.Tables.Add(ZalvaNex.StageObstacleSoundConfigSchema.TableName, new ZalvaNex.StageObstacleSoundConfigTable(key => new ZalvaNex.StageObstacleSoundConfig(key, this)));
            this.Tables.Add(ZalvaNex.StageTileCollectorZoneSchema.TableName, new ZalvaNex.StageTileCollectorZoneTable(key => new ZalvaNex.StageTileCollectorZone(key, this)));
            this.Tables.Add(ZalvaNex.StoreSchema.TableName, new ZalvaNex.StoreTable(key => new ZalvaNex.Store(key, this)));
            this.Tables.Add(ZalvaNex.StorySchema.TableName, new ZalvaNex.StoryTable(key => new ZalvaNex.Story(key, this)));
            this.Tables.Add(ZalvaNex.StoryStepSchema.TableName, new ZalvaNex.StoryStepTable(key => new ZalvaNex.StoryStep(key, this)));
            this.Tables.Add(ZalvaNex.ThumbnailSchema.TableName, new ZalvaNex.ThumbnailTable(key => new ZalvaNex.Thumbnail(key, this)));
            this.Tables.Add(ZalvaNex.ThumbnailAtlasSchema.TableName, new ZalvaNex.ThumbnailAtlasTable(key => new ZalvaNex.ThumbnailAtlas(key, this)));
            this.Tables.Add(ZalvaNex.TierSchema.TableName, new ZalvaNex.TierTable(key => new ZalvaNex.Tier(key, this)));
            this.Tables.Add(ZalvaNex.TileSchema.TableName, new ZalvaNex.TileTable(key => new ZalvaNex.Tile(key, this)));
            this.Tables.Add(ZalvaNex.TileAddMovesSchema.TableName, new ZalvaNex.TileAddMovesTable(key => new ZalvaNex.TileAddMoves(key, this)));
            this.Tables.Add(ZalvaNex.TileButterflySchema.TableName, new ZalvaNex.TileButterflyTable(key => new ZalvaNex.TileButterfly(key, this)));
            this.Tables.Add(ZalvaNex.TileChangeSchema.TableName, new ZalvaNex.TileChangeTable(key => new ZalvaNex.TileChange(key, this)));
            this.Tables.Add(ZalvaNex.TileCollectorSchema.TableName, new ZalvaNex.TileCollectorTable(key => new ZalvaNex.TileCollector(key, this)));
            this.Tables.Add(ZalvaNex.TileCollectorAnimationConfigSchema.TableName, new ZalvaNex.TileCollectorAnimationConfigTable(key => new ZalvaNex.TileCollectorAnimationConfig(key, this)));
            this.Tables.Add(ZalvaNex.TileColorPrioritySchema.TableName, new ZalvaNex.TileColorPriorityTable(key => new ZalvaNex.TileColorPriority(key, this)));
            this.Tables.Add(ZalvaNex.TileColorVisualConfigSchema.TableName, new ZalvaNex.TileColorVisualConfigTable(key => new ZalvaNex.TileColorVisualConfig(key, this)));
            this.Tables.Add(ZalvaNex.TileDamageBySourceSchema.TableName, new ZalvaNex.TileDamageBySourceTable(key => new ZalvaNex.TileDamageBySource(key, this)));
            this.Tables.Add(ZalvaNex.TileDamageConfigSchema.TableName, new ZalvaNex.TileDamageConfigTable(key => new ZalvaNex.TileDamageConfig(key, this)));
            this.Tables.Add(ZalvaNex.TileDestroyColorSchema.TableName, new ZalvaNex.TileDestroyColorTable(key => new ZalvaNex.TileDestroyColor(key, this)));
            this.Tables.Add(ZalvaNex.TileDestroyDirectionalSchema.TableName, new ZalvaNex.TileDestroyDirectionalTable(key => new ZalvaNex.TileDestroyDirectional(key, this)));
            this.Tables.Add(ZalvaNex.TileDestroyLineSchema.TableName, new ZalvaNex.TileDestroyLineTable(key => new ZalvaNex.TileDestroyLine(key, this)));
            this.Tables.Add(ZalvaNex.TileDestroyVerticalLineSchema.TableName, new ZalvaNex.TileDestroyVerticalLineTable(key => new ZalvaNex.TileDestroyVerticalLine(key, this)));
            this.Tables.Add(ZalvaNex.TileEffectConfigSchema.TableName, new ZalvaNex.TileEffectConfigTable(key => new ZalvaNex.TileEffectConfig(key, this)));
            this.Tables.Add(ZalvaNex.TileEffectDamageBySourceSchema.TableName, new ZalvaNex.TileEffectDamageBySourceTable(key => new ZalvaNex.TileEffectDamageBySource(key, this)));
            this.Tables.Add(ZalvaNex.TileExplosiveSchema.TableName, new ZalvaNex.TileExplosiveTable(key => new ZalvaNex.TileExplosive(key, this)));
            this.Tables.Add(ZalvaNex.TileMatchConfigSchema.TableName, new ZalvaNex.TileMatchConfigTable(key => new ZalvaNex.TileMatchConfig(key, this)));
            this.Tables.Add(ZalvaNex.TileMimeticSchema.TableName, new ZalvaNex.TileMimeticTable(key => new ZalvaNex.TileMimetic(key, this)));
            this.Tables.Add(ZalvaNex.TileMoreLessSchema.TableName, new ZalvaNex.TileMoreLessTable(key => new ZalvaNex.TileMoreLess(key, this)));
            this.Tables.Add(ZalvaNex.TileMulticolorSchema.TableName, new ZalvaNex.TileMulticolorTable(key => new ZalvaNex.TileMulticolor(key, this)));
            this.Tables.Add(ZalvaNex.TileRescueSchema.TableName, new ZalvaNex.TileRescueTable(key => new ZalvaNex.TileRescue(key, this)));
            this.Tables.Add(ZalvaNex.TileScoreConfigSchema.TableName, new ZalvaNex.TileScoreConfigTable(key => new ZalvaNex.TileScoreConfig(key, this)));
            this.Tables.Add(ZalvaNex.TileSoundConfigSchema.TableName, new ZalvaNex.TileSoundConfigTable(key => new ZalvaNex.TileSoundConfig(key, this)));
            this.Tables.Add(ZalvaNex.TipSchema.TableName, new ZalvaNex.TipTable(key => new ZalvaNex.Tip(key, this)));
            this.Tables.Add(ZalvaNex.VideoRewardSchema.TableName, new ZalvaNex.VideoRewardTable(key => new ZalvaNex.VideoReward(key, this)));
            this.Tables.Add(ZalvaNex.VideoRewardAddStarsSchema.TableName, new ZalvaNex.VideoRewardAddStarsTable(key => new ZalvaNex.VideoRewardAddStars(key, this)));
            this.Tables.Add(ZalvaNex.VideoRewardContinueSchema.TableName, new ZalvaNex.VideoRewardContinueTable(key => new ZalvaNex.VideoRewardContinue(key, this)));
            this.Tables.Add(ZalvaNex.VideoRewardDoubleSchema.TableName, new ZalvaNex.VideoRewardDoubleTable(key => new ZalvaNex.VideoRewardDouble(key, this)));
            this.Tables.Add(ZalvaNex.VideoRewardFillLivesSchema.TableName, new ZalvaNex.VideoRewardFillLivesTable(key => new ZalvaNex.VideoRewardFillLives(key, this)));
            this.Tables.Add(ZalvaNex.VideoRewardMissionSchema.TableName, new ZalvaNex.VideoRewardMissionTable(key => new ZalvaNex.VideoRewardMission(key, this)));
            this.Tables.Add(ZalvaNex.VideoRewardPlacementSchema.TableName, new ZalvaNex.VideoRewardPlacementTable(key => new ZalvaNex.VideoRewardPlacement(key, this)));
            this.Tables.Add(ZalvaNex.VideoRewardRetrySchema.TableName, new ZalvaNex.VideoRewardRetryTable(key => new ZalvaNex.VideoRewardRetry(key, this)));
            this.Tables.Add(ZalvaNex.VideoRewardStartLevelSchema.TableName, new ZalvaNex.VideoRewardStartLevelTable(key => new ZalvaNex.VideoRewardStartLevel(key, this)));
            this.Tables.Add(ZalvaNex.WhatsNewSchema.TableName, new ZalvaNex.WhatsNewTable(key => new ZalvaNex.WhatsNew(key, this)));
            // WinCondition and the WinCondition-prefixed tables that follow each get their own key
            // and table object. The constructor creates no relation between the general table and
            // the more specific ones.
            this.Tables.Add(ZalvaNex.WinConditionSchema.TableName, new ZalvaNex.WinConditionTable(key => new ZalvaNex.WinCondition(key, this)));
            this.Tables.Add(ZalvaNex.WinConditionCleanBoardSchema.TableName, new ZalvaNex.WinConditionCleanBoardTable(key => new ZalvaNex.WinConditionCleanBoard(key, this)));
            this.Tables.Add(ZalvaNex.WinConditionClearColumnsSchema.TableName, new ZalvaNex.WinConditionClearColumnsTable(key => new ZalvaNex.WinConditionClearColumns(key, this)));
            this.Tables.Add(ZalvaNex.WinConditionCollectTilesSchema.TableName, new ZalvaNex.WinConditionCollectTilesTable(key => new ZalvaNex.WinConditionCollectTiles(key, this)));
            this.Tables.Add(ZalvaNex.WinConditionDestroyTilesSchema.TableName, new ZalvaNex.WinConditionDestroyTilesTable(key => new ZalvaNex.WinConditionDestroyTiles(key, this)));
            this.Tables.Add(ZalvaNex.WinConditionEffectConfigSchema.TableName, new ZalvaNex.WinConditionEffectConfigTable(key => new ZalvaNex.WinConditionEffectConfig(key, this)));
            this.Tables.Add(ZalvaNex.WinConditionListenTriggerSchema.TableName, new ZalvaNex.WinConditionListenTriggerTable(key => new ZalvaNex.WinConditionListenTrigger(key, this)));
            // This is the last registration. If any Add above throws, the constructor stops before
            // the logger and web helpers below are assigned, and the partly built instance never
            // reaches the caller.
            this.Tables.Add(ZalvaNex.WinConditionMatchTilesSchema.TableName, new ZalvaNex.WinConditionMatchTilesTable(key => new ZalvaNex.WinConditionMatchTiles(key, this)));

            // Replaces the base logger for this instance with one that forwards to Unity's Debug
            // class. Anything sent through base.Logger then appears in the Unity console or player
            // log.
            base.Logger = new UnityLogger();

			// WebRequestHelper is reached through its type name, so Request and FormFactory are
			// static. These assignments affect every user of WebRequestHelper in the process, not
			// just this database. Constructing a second GameDB overwrites the objects installed by
			// the first with new ones.
			WebRequestHelper.Request = new WebRequest();
            // Like Request, the form factory is a new object on every construction. The previous
            // value is neither kept nor restored, so whichever GameDB was constructed last decides
            // which instances WebRequestHelper holds.
            WebRequestHelper.FormFactory = new FormFactory();
        }

		// BEGIN_TABLES

		public AchievementsTable AchievementsTable { get { return (AchievementsTable)Tables[ZalvaNex.AchievementsSchema.TableName]; } }
		/// <summary>
		/// Every typed property does a fresh lookup in Tables on each read and applies an explicit
		/// cast. Nothing is cached, so a property always returns whatever object is stored under
		/// that key at the moment. An object of another type under the key throws
		/// InvalidCastException at the point of access instead of returning null.
		/// </summary>
		public AimTable AimTable { get { return (AimTable)Tables[ZalvaNex.AimSchema.TableName]; } }
		/// <summary>
		/// The block holds one property for each registration in the constructor, in the same
		/// order. An accessor for a key that was never registered depends entirely on how the base
		/// Tables indexer handles a missing key.
		/// </summary>
		public BoosterTable BoosterTable { get { return (BoosterTable)Tables[ZalvaNex.BoosterSchema.TableName]; } }
		public CameraConfigTable CameraConfigTable { get { return (CameraConfigTable)Tables[ZalvaNex.CameraConfigSchema.TableName]; } }
		public CameraShakeConfigTable CameraShakeConfigTable { get { return (CameraShakeConfigTable)Tables[ZalvaNex.CameraShakeConfigSchema.TableName]; } }
		public CellTable CellTable { get { return (CellTable)Tables[ZalvaNex.CellSchema.TableName]; } }
		public CellLayerConfigTable CellLayerConfigTable { get { return (CellLayerConfigTable)Tables[ZalvaNex.CellLayerConfigSchema.TableName]; } }
		public CharacterTable CharacterTable { get { return (CharacterTable)Tables[ZalvaNex.CharacterSchema.TableName]; } }
		public CharacterAnimationTable CharacterAnimationTable { get { return (CharacterAnimationTable)Tables[ZalvaNex.CharacterAnimationSchema.TableName]; } }
		public ChefTextsTable ChefTextsTable { get { return (ChefTextsTable)Tables[ZalvaNex.ChefTextsSchema.TableName]; } }
		public ContinueSetsTable ContinueSetsTable { get { return (ContinueSetsTable)Tables[ZalvaNex.ContinueSetsSchema.TableName]; } }
		public DailyChallengeConfigTable DailyChallengeConfigTable { get { return (DailyChallengeConfigTable)Tables[ZalvaNex.DailyChallengeConfigSchema.TableName]; } }
		public DailyChallengePriceConfigTable DailyChallengePriceConfigTable { get { return (DailyChallengePriceConfigTable)Tables[ZalvaNex.DailyChallengePriceConfigSchema.TableName]; } }
		public DailyChallengeStreakTable DailyChallengeStreakTable { get { return (DailyChallengeStreakTable)Tables[ZalvaNex.DailyChallengeStreakSchema.TableName]; } }
		public DirectionTable DirectionTable { get { return (DirectionTable)Tables[ZalvaNex.DirectionSchema.TableName]; } }
		public EffectTable EffectTable { get { return (EffectTable)Tables[ZalvaNex.EffectSchema.TableName]; } }
		public EffectSoundConfigTable EffectSoundConfigTable { get { return (EffectSoundConfigTable)Tables[ZalvaNex.EffectSoundConfigSchema.TableName]; } }
		public ItemTable ItemTable { get { return (ItemTable)Tables[ZalvaNex.ItemSchema.TableName]; } }
		public ItemSkinTable ItemSkinTable { get { return (ItemSkinTable)Tables[ZalvaNex.ItemSkinSchema.TableName]; } }
		public ItemTierTable ItemTierTable { get { return (ItemTierTable)Tables[ZalvaNex.ItemTierSchema.TableName]; } }
		public LayerTable LayerTable { get { return (LayerTable)Tables[ZalvaNex.LayerSchema.TableName]; } }
		public LayerAnimationCondigTable LayerAnimationCondigTable { get { return (LayerAnimationCondigTable)Tables[ZalvaNex.LayerAnimationCondigSchema.TableName]; } }
		public LayerCellTable LayerCellTable { get { return (LayerCellTable)Tables[ZalvaNex.LayerCellSchema.TableName]; } }
		public LayerEffectConfigTable LayerEffectConfigTable { get { return (LayerEffectConfigTable)Tables[ZalvaNex.LayerEffectConfigSchema.TableName]; } }
		public LayerGolemTable LayerGolemTable { get { return (LayerGolemTable)Tables[ZalvaNex.LayerGolemSchema.TableName]; } }
		public LayerMovesCountDownTable LayerMovesCountDownTable { get { return (LayerMovesCountDownTable)Tables[ZalvaNex.LayerMovesCountDownSchema.TableName]; } }
		public LayerSoundConfigTable LayerSoundConfigTable { get { return (LayerSoundConfigTable)Tables[ZalvaNex.LayerSoundConfigSchema.TableName]; } }
		public LayerTileTable LayerTileTable { get { return (LayerTileTable)Tables[ZalvaNex.LayerTileSchema.TableName]; } }
		public LevelTable LevelTable { get { return (LevelTable)Tables[ZalvaNex.LevelSchema.TableName]; } }
		public LevelTutorialTable LevelTutorialTable { get { return (LevelTutorialTable)Tables[ZalvaNex.LevelTutorialSchema.TableName]; } }
		public LocalizationKeyTable LocalizationKeyTable { get { return (LocalizationKeyTable)Tables[ZalvaNex.LocalizationKeySchema.TableName]; } }
		public LoseConditionTable LoseConditionTable { get { return (LoseConditionTable)Tables[ZalvaNex.LoseConditionSchema.TableName]; } }
		public LoseConditionEffectConfigTable LoseConditionEffectConfigTable { get { return (LoseConditionEffectConfigTable)Tables[ZalvaNex.LoseConditionEffectConfigSchema.TableName]; } }
		public LoseConditionMovesTable LoseConditionMovesTable { get { return (LoseConditionMovesTable)Tables[ZalvaNex.LoseConditionMovesSchema.TableName]; } }
		public MapTable MapTable { get { return (MapTable)Tables[ZalvaNex.MapSchema.TableName]; } }
		public MatchConfigTable MatchConfigTable { get { return (MatchConfigTable)Tables[ZalvaNex.MatchConfigSchema.TableName]; } }
		public MatchEffectTable MatchEffectTable { get { return (MatchEffectTable)Tables[ZalvaNex.MatchEffectSchema.TableName]; } }
		public MatchRuleTable MatchRuleTable { get { return (MatchRuleTable)Tables[ZalvaNex.MatchRuleSchema.TableName]; } }
		public MessageTable MessageTable { get { return (MessageTable)Tables[ZalvaNex.MessageSchema.TableName]; } }
		public MetaRewardTable MetaRewardTable { get { return (MetaRewardTable)Tables[ZalvaNex.MetaRewardSchema.TableName]; } }
		public MetaRewardChestTable MetaRewardChestTable { get { return (MetaRewardChestTable)Tables[ZalvaNex.MetaRewardChestSchema.TableName]; } }
		/// <summary>
		/// The property keeps the doubled name of its type, so callers write
		/// MetaRewardLootTableTable to reach the table whose rows are MetaRewardLootTable objects.
		/// </summary>
		public MetaRewardLootTableTable MetaRewardLootTableTable { get { return (MetaRewardLootTableTable)Tables[ZalvaNex.MetaRewardLootTableSchema.TableName]; } }
		public MetaRewardLootTableItemTable MetaRewardLootTableItemTable { get { return (MetaRewardLootTableItemTable)Tables[ZalvaNex.MetaRewardLootTableItemSchema.TableName]; } }
		public MetaRewardSystemTable MetaRewardSystemTable { get { return (MetaRewardSystemTable)Tables[ZalvaNex.MetaRewardSystemSchema.TableName]; } }
		public MissionTable MissionTable { get { return (MissionTable)Tables[ZalvaNex.MissionSchema.TableName]; } }
		public MissionBigChestTable MissionBigChestTable { get { return (MissionBigChestTable)Tables[ZalvaNex.MissionBigChestSchema.TableName]; } }
		public MissionBigChestRewardTable MissionBigChestRewardTable { get { return (MissionBigChestRewardTable)Tables[ZalvaNex.MissionBigChestRewardSchema.TableName]; } }
		public MissionCategoryTable MissionCategoryTable { get { return (MissionCategoryTable)Tables[ZalvaNex.MissionCategorySchema.TableName]; } }
		public MissionLevelTable MissionLevelTable { get { return (MissionLevelTable)Tables[ZalvaNex.MissionLevelSchema.TableName]; } }
		public MissionRewardTable MissionRewardTable { get { return (MissionRewardTable)Tables[ZalvaNex.MissionRewardSchema.TableName]; } }
		public MissionStarTable MissionStarTable { get { return (MissionStarTable)Tables[ZalvaNex.MissionStarSchema.TableName]; } }
		public MissionTierTable MissionTierTable { get { return (MissionTierTable)Tables[ZalvaNex.MissionTierSchema.TableName]; } }
		public MissionTokenTable MissionTokenTable { get { return (MissionTokenTable)Tables[ZalvaNex.MissionTokenSchema.TableName]; } }
		public MissionTokenInfoTable MissionTokenInfoTable { get { return (MissionTokenInfoTable)Tables[ZalvaNex.MissionTokenInfoSchema.TableName]; } }
		public MissionTokenTypeTable MissionTokenTypeTable { get { return (MissionTokenTypeTable)Tables[ZalvaNex.MissionTokenTypeSchema.TableName]; } }
		public NotificationTable NotificationTable { get { return (NotificationTable)Tables[ZalvaNex.NotificationSchema.TableName]; } }
		public PlaceTable PlaceTable { get { return (PlaceTable)Tables[ZalvaNex.PlaceSchema.TableName]; } }
		public PlaceMetaTable PlaceMetaTable { get { return (PlaceMetaTable)Tables[ZalvaNex.PlaceMetaSchema.TableName]; } }
		public PlayerTable PlayerTable { get { return (PlayerTable)Tables[ZalvaNex.PlayerSchema.TableName]; } }
		public PlayerBoosterTable PlayerBoosterTable { get { return (PlayerBoosterTable)Tables[ZalvaNex.PlayerBoosterSchema.TableName]; } }
		public PlayerDailyRewardTable PlayerDailyRewardTable { get { return (PlayerDailyRewardTable)Tables[ZalvaNex.PlayerDailyRewardSchema.TableName]; } }
		public PlayerEconomyTable PlayerEconomyTable { get { return (PlayerEconomyTable)Tables[ZalvaNex.PlayerEconomySchema.TableName]; } }
		public PlayerExperienceLevelTable PlayerExperienceLevelTable { get { return (PlayerExperienceLevelTable)Tables[ZalvaNex.PlayerExperienceLevelSchema.TableName]; } }
		public PlayerFtueTable PlayerFtueTable { get { return (PlayerFtueTable)Tables[ZalvaNex.PlayerFtueSchema.TableName]; } }
		public PlayerInventoryTable PlayerInventoryTable { get { return (PlayerInventoryTable)Tables[ZalvaNex.PlayerInventorySchema.TableName]; } }
		public PlayerItemTable PlayerItemTable { get { return (PlayerItemTable)Tables[ZalvaNex.PlayerItemSchema.TableName]; } }
		public PlayerItemPendingUnlockTable PlayerItemPendingUnlockTable { get { return (PlayerItemPendingUnlockTable)Tables[ZalvaNex.PlayerItemPendingUnlockSchema.TableName]; } }
		public PlayerJsonTable PlayerJsonTable { get { return (PlayerJsonTable)Tables[ZalvaNex.PlayerJsonSchema.TableName]; } }
		public PlayerLeaderboardTable PlayerLeaderboardTable { get { return (PlayerLeaderboardTable)Tables[ZalvaNex.PlayerLeaderboardSchema.TableName]; } }
		public PlayerLevelTable PlayerLevelTable { get { return (PlayerLevelTable)Tables[ZalvaNex.PlayerLevelSchema.TableName]; } }
		public PlayerMetaMissionTable PlayerMetaMissionTable { get { return (PlayerMetaMissionTable)Tables[ZalvaNex.PlayerMetaMissionSchema.TableName]; } }
		public PlayerMissionTable PlayerMissionTable { get { return (PlayerMissionTable)Tables[ZalvaNex.PlayerMissionSchema.TableName]; } }
		public PlayerMissionPendingRewardTable PlayerMissionPendingRewardTable { get { return (PlayerMissionPendingRewardTable)Tables[ZalvaNex.PlayerMissionPendingRewardSchema.TableName]; } }
		public PlayerPendingUnlockTable PlayerPendingUnlockTable { get { return (PlayerPendingUnlockTable)Tables[ZalvaNex.PlayerPendingUnlockSchema.TableName]; } }
		public PlayerPlaceTable PlayerPlaceTable { get { return (PlayerPlaceTable)Tables[ZalvaNex.PlayerPlaceSchema.TableName]; } }
		public PlayerPowerUpTable PlayerPowerUpTable { get { return (PlayerPowerUpTable)Tables[ZalvaNex.PlayerPowerUpSchema.TableName]; } }
		public PlayerProgressionTable PlayerProgressionTable { get { return (PlayerProgressionTable)Tables[ZalvaNex.PlayerProgressionSchema.TableName]; } }
		public PlayerRecipesTable PlayerRecipesTable { get { return (PlayerRecipesTable)Tables[ZalvaNex.PlayerRecipesSchema.TableName]; } }
		public PlayerRewardTable PlayerRewardTable { get { return (PlayerRewardTable)Tables[ZalvaNex.PlayerRewardSchema.TableName]; } }
		public PlayerSettingTable PlayerSettingTable { get { return (PlayerSettingTable)Tables[ZalvaNex.PlayerSettingSchema.TableName]; } }
		public PlayerSpecialOfferTable PlayerSpecialOfferTable { get { return (PlayerSpecialOfferTable)Tables[ZalvaNex.PlayerSpecialOfferSchema.TableName]; } }
		public PlayerSpecialOfferStateTable PlayerSpecialOfferStateTable { get { return (PlayerSpecialOfferStateTable)Tables[ZalvaNex.PlayerSpecialOfferStateSchema.TableName]; } }
		public PlayerStateTable PlayerStateTable { get { return (PlayerStateTable)Tables[ZalvaNex.PlayerStateSchema.TableName]; } }
		public PlayerVideoRewardTable PlayerVideoRewardTable { get { return (PlayerVideoRewardTable)Tables[ZalvaNex.PlayerVideoRewardSchema.TableName]; } }
		public PopUpTable PopUpTable { get { return (PopUpTable)Tables[ZalvaNex.PopUpSchema.TableName]; } }
		public PowerUpTable PowerUpTable { get { return (PowerUpTable)Tables[ZalvaNex.PowerUpSchema.TableName]; } }
		public PowerUpRechargableTable PowerUpRechargableTable { get { return (PowerUpRechargableTable)Tables[ZalvaNex.PowerUpRechargableSchema.TableName]; } }
		public PowerUpSoundConfigTable PowerUpSoundConfigTable { get { return (PowerUpSoundConfigTable)Tables[ZalvaNex.PowerUpSoundConfigSchema.TableName]; } }
		public ProductTable ProductTable { get { return (ProductTable)Tables[ZalvaNex.ProductSchema.TableName]; } }
		public ProductBoosterTable ProductBoosterTable { get { return (ProductBoosterTable)Tables[ZalvaNex.ProductBoosterSchema.TableName]; } }
		public ProductContentTable ProductContentTable { get { return (ProductContentTable)Tables[ZalvaNex.ProductContentSchema.TableName]; } }
		public ProductContinueTable ProductContinueTable { get { return (ProductContinueTable)Tables[ZalvaNex.ProductContinueSchema.TableName]; } }
		public ProductHardCoinTable ProductHardCoinTable { get { return (ProductHardCoinTable)Tables[ZalvaNex.ProductHardCoinSchema.TableName]; } }
		public ProductInAppTable ProductInAppTable { get { return (ProductInAppTable)Tables[ZalvaNex.ProductInAppSchema.TableName]; } }
		public ProductLiveTable ProductLiveTable { get { return (ProductLiveTable)Tables[ZalvaNex.ProductLiveSchema.TableName]; } }
		public ProductMetaRewardTable ProductMetaRewardTable { get { return (ProductMetaRewardTable)Tables[ZalvaNex.ProductMetaRewardSchema.TableName]; } }
		public ProductMoveTable ProductMoveTable { get { return (ProductMoveTable)Tables[ZalvaNex.ProductMoveSchema.TableName]; } }
		public ProductPackTable ProductPackTable { get { return (ProductPackTable)Tables[ZalvaNex.ProductPackSchema.TableName]; } }
		public ProductPowerUpTable ProductPowerUpTable { get { return (ProductPowerUpTable)Tables[ZalvaNex.ProductPowerUpSchema.TableName]; } }
		public ProductPriceTable ProductPriceTable { get { return (ProductPriceTable)Tables[ZalvaNex.ProductPriceSchema.TableName]; } }
		public ProductProgressionTable ProductProgressionTable { get { return (ProductProgressionTable)Tables[ZalvaNex.ProductProgressionSchema.TableName]; } }
		public ProductRecipeTable ProductRecipeTable { get { return (ProductRecipeTable)Tables[ZalvaNex.ProductRecipeSchema.TableName]; } }
		public ProductRewardTable ProductRewardTable { get { return (ProductRewardTable)Tables[ZalvaNex.ProductRewardSchema.TableName]; } }
		public ProductSkinTable ProductSkinTable { get { return (ProductSkinTable)Tables[ZalvaNex.ProductSkinSchema.TableName]; } }
		public ProductSoftCoinTable ProductSoftCoinTable { get { return (ProductSoftCoinTable)Tables[ZalvaNex.ProductSoftCoinSchema.TableName]; } }
		public RecipeTable RecipeTable { get { return (RecipeTable)Tables[ZalvaNex.RecipeSchema.TableName]; } }
		public RecipePageTable RecipePageTable { get { return (RecipePageTable)Tables[ZalvaNex.RecipePageSchema.TableName]; } }
		public RecipeThumbnailConfigTable RecipeThumbnailConfigTable { get { return (RecipeThumbnailConfigTable)Tables[ZalvaNex.RecipeThumbnailConfigSchema.TableName]; } }
		public RecipeTileCollectorConfigTable RecipeTileCollectorConfigTable { get { return (RecipeTileCollectorConfigTable)Tables[ZalvaNex.RecipeTileCollectorConfigSchema.TableName]; } }
		public RewardPropabilityTable RewardPropabilityTable { get { return (RewardPropabilityTable)Tables[ZalvaNex.RewardPropabilitySchema.TableName]; } }
		public ShapeTable ShapeTable { get { return (ShapeTable)Tables[ZalvaNex.ShapeSchema.TableName]; } }
		public ShooterTable ShooterTable { get { return (ShooterTable)Tables[ZalvaNex.ShooterSchema.TableName]; } }
		public ShooterConfigTable ShooterConfigTable { get { return (ShooterConfigTable)Tables[ZalvaNex.ShooterConfigSchema.TableName]; } }
		public ShooterSoundConfigTable ShooterSoundConfigTable { get { return (ShooterSoundConfigTable)Tables[ZalvaNex.ShooterSoundConfigSchema.TableName]; } }
		public SpecialOfferTable SpecialOfferTable { get { return (SpecialOfferTable)Tables[ZalvaNex.SpecialOfferSchema.TableName]; } }
		public SpecialOfferPlacementTable SpecialOfferPlacementTable { get { return (SpecialOfferPlacementTable)Tables[ZalvaNex.SpecialOfferPlacementSchema.TableName]; } }
		public SpecialOfferProductTable SpecialOfferProductTable { get { return (SpecialOfferProductTable)Tables[ZalvaNex.SpecialOfferProductSchema.TableName]; } }
		public SpecialOfferProductInfoTable SpecialOfferProductInfoTable { get { return (SpecialOfferProductInfoTable)Tables[ZalvaNex.SpecialOfferProductInfoSchema.TableName]; } }
		public SpecialOfferRequerimentTable SpecialOfferRequerimentTable { get { return (SpecialOfferRequerimentTable)Tables[ZalvaNex.SpecialOfferRequerimentSchema.TableName]; } }
		public SpecialOfferTierTable SpecialOfferTierTable { get { return (SpecialOfferTierTable)Tables[ZalvaNex.SpecialOfferTierSchema.TableName]; } }
		public StageTable StageTable { get { return (StageTable)Tables[ZalvaNex.StageSchema.TableName]; } }
		public StageBackgroundTable StageBackgroundTable { get { return (StageBackgroundTable)Tables[ZalvaNex.StageBackgroundSchema.TableName]; } }
		public StageBaseTable StageBaseTable { get { return (StageBaseTable)Tables[ZalvaNex.StageBaseSchema.TableName]; } }
		public StageElementTable StageElementTable { get { return (StageElementTable)Tables[ZalvaNex.StageElementSchema.TableName]; } }
		public StageElementsSetTable StageElementsSetTable { get { return (StageElementsSetTable)Tables[ZalvaNex.StageElementsSetSchema.TableName]; } }
		public StageObstacleTable StageObstacleTable { get { return (StageObstacleTable)Tables[ZalvaNex.StageObstacleSchema.TableName]; } }
		public StageObstacleSoundConfigTable StageObstacleSoundConfigTable { get { return (StageObstacleSoundConfigTable)Tables[ZalvaNex.StageObstacleSoundConfigSchema.TableName]; } }
		public StageTileCollectorZoneTable StageTileCollectorZoneTable { get { return (StageTileCollectorZoneTable)Tables[ZalvaNex.StageTileCollectorZoneSchema.TableName]; } }
		public StoreTable StoreTable { get { return (StoreTable)Tables[ZalvaNex.StoreSchema.TableName]; } }
		public StoryTable StoryTable { get { return (StoryTable)Tables[ZalvaNex.StorySchema.TableName]; } }
		public StoryStepTable StoryStepTable { get { return (StoryStepTable)Tables[ZalvaNex.StoryStepSchema.TableName]; } }
		public ThumbnailTable ThumbnailTable { get { return (ThumbnailTable)Tables[ZalvaNex.ThumbnailSchema.TableName]; } }
		public ThumbnailAtlasTable ThumbnailAtlasTable { get { return (ThumbnailAtlasTable)Tables[ZalvaNex.ThumbnailAtlasSchema.TableName]; } }
		public TierTable TierTable { get { return (TierTable)Tables[ZalvaNex.TierSchema.TableName]; } }
		public TileTable TileTable { get { return (TileTable)Tables[ZalvaNex.TileSchema.TableName]; } }
		public TileAddMovesTable TileAddMovesTable { get { return (TileAddMovesTable)Tables[ZalvaNex.TileAddMovesSchema.TableName]; } }
		public TileButterflyTable TileButterflyTable { get { return (TileButterflyTable)Tables[ZalvaNex.TileButterflySchema.TableName]; } }
		public TileChangeTable TileChangeTable { get { return (TileChangeTable)Tables[ZalvaNex.TileChangeSchema.TableName]; } }
		public TileCollectorTable TileCollectorTable { get { return (TileCollectorTable)Tables[ZalvaNex.TileCollectorSchema.TableName]; } }
		public TileCollectorAnimationConfigTable TileCollectorAnimationConfigTable { get { return (TileCollectorAnimationConfigTable)Tables[ZalvaNex.TileCollectorAnimationConfigSchema.TableName]; } }
		public TileColorPriorityTable TileColorPriorityTable { get { return (TileColorPriorityTable)Tables[ZalvaNex.TileColorPrioritySchema.TableName]; } }
		public TileColorVisualConfigTable TileColorVisualConfigTable { get { return (TileColorVisualConfigTable)Tables[ZalvaNex.TileColorVisualConfigSchema.TableName]; } }
		public TileDamageBySourceTable TileDamageBySourceTable { get { return (TileDamageBySourceTable)Tables[ZalvaNex.TileDamageBySourceSchema.TableName]; } }
		public TileDamageConfigTable TileDamageConfigTable { get { return (TileDamageConfigTable)Tables[ZalvaNex.TileDamageConfigSchema.TableName]; } }
		public TileDestroyColorTable TileDestroyColorTable { get { return (TileDestroyColorTable)Tables[ZalvaNex.TileDestroyColorSchema.TableName]; } }
		public TileDestroyDirectionalTable TileDestroyDirectionalTable { get { return (TileDestroyDirectionalTable)Tables[ZalvaNex.TileDestroyDirectionalSchema.TableName]; } }
		public TileDestroyLineTable TileDestroyLineTable { get { return (TileDestroyLineTable)Tables[ZalvaNex.TileDestroyLineSchema.TableName]; } }
		public TileDestroyVerticalLineTable TileDestroyVerticalLineTable { get { return (TileDestroyVerticalLineTable)Tables[ZalvaNex.TileDestroyVerticalLineSchema.TableName]; } }
		public TileEffectConfigTable TileEffectConfigTable { get { return (TileEffectConfigTable)Tables[ZalvaNex.TileEffectConfigSchema.TableName]; } }
		public TileEffectDamageBySourceTable TileEffectDamageBySourceTable { get { return (TileEffectDamageBySourceTable)Tables[ZalvaNex.TileEffectDamageBySourceSchema.TableName]; } }
		public TileExplosiveTable TileExplosiveTable { get { return (TileExplosiveTable)Tables[ZalvaNex.TileExplosiveSchema.TableName]; } }
		public TileMatchConfigTable TileMatchConfigTable { get { return (TileMatchConfigTable)Tables[ZalvaNex.TileMatchConfigSchema.TableName]; } }
		public TileMimeticTable TileMimeticTable { get { return (TileMimeticTable)Tables[ZalvaNex.TileMimeticSchema.TableName]; } }
		public TileMoreLessTable TileMoreLessTable { get { return (TileMoreLessTable)Tables[ZalvaNex.TileMoreLessSchema.TableName]; } }
		public TileMulticolorTable TileMulticolorTable { get { return (TileMulticolorTable)Tables[ZalvaNex.TileMulticolorSchema.TableName]; } }
		public TileRescueTable TileRescueTable { get { return (TileRescueTable)Tables[ZalvaNex.TileRescueSchema.TableName]; } }
		public TileScoreConfigTable TileScoreConfigTable { get { return (TileScoreConfigTable)Tables[ZalvaNex.TileScoreConfigSchema.TableName]; } }
		public TileSoundConfigTable TileSoundConfigTable { get { return (TileSoundConfigTable)Tables[ZalvaNex.TileSoundConfigSchema.TableName]; } }
		public TipTable TipTable { get { return (TipTable)Tables[ZalvaNex.TipSchema.TableName]; } }
		public VideoRewardTable VideoRewardTable { get { return (VideoRewardTable)Tables[ZalvaNex.VideoRewardSchema.TableName]; } }
		public VideoRewardAddStarsTable VideoRewardAddStarsTable { get { return (VideoRewardAddStarsTable)Tables[ZalvaNex.VideoRewardAddStarsSchema.TableName]; } }
		public VideoRewardContinueTable VideoRewardContinueTable { get { return (VideoRewardContinueTable)Tables[ZalvaNex.VideoRewardContinueSchema.TableName]; } }
		public VideoRewardDoubleTable VideoRewardDoubleTable { get { return (VideoRewardDoubleTable)Tables[ZalvaNex.VideoRewardDoubleSchema.TableName]; } }
		public VideoRewardFillLivesTable VideoRewardFillLivesTable { get { return (VideoRewardFillLivesTable)Tables[ZalvaNex.VideoRewardFillLivesSchema.TableName]; } }
		public VideoRewardMissionTable VideoRewardMissionTable { get { return (VideoRewardMissionTable)Tables[ZalvaNex.VideoRewardMissionSchema.TableName]; } }
		public VideoRewardPlacementTable VideoRewardPlacementTable { get { return (VideoRewardPlacementTable)Tables[ZalvaNex.VideoRewardPlacementSchema.TableName]; } }
		public VideoRewardRetryTable VideoRewardRetryTable { get { return (VideoRewardRetryTable)Tables[ZalvaNex.VideoRewardRetrySchema.TableName]; } }
		public VideoRewardStartLevelTable VideoRewardStartLevelTable { get { return (VideoRewardStartLevelTable)Tables[ZalvaNex.VideoRewardStartLevelSchema.TableName]; } }
		public WhatsNewTable WhatsNewTable { get { return (WhatsNewTable)Tables[ZalvaNex.WhatsNewSchema.TableName]; } }
		public WinConditionTable WinConditionTable { get { return (WinConditionTable)Tables[ZalvaNex.WinConditionSchema.TableName]; } }
		public WinConditionCleanBoardTable WinConditionCleanBoardTable { get { return (WinConditionCleanBoardTable)Tables[ZalvaNex.WinConditionCleanBoardSchema.TableName]; } }
		public WinConditionClearColumnsTable WinConditionClearColumnsTable { get { return (WinConditionClearColumnsTable)Tables[ZalvaNex.WinConditionClearColumnsSchema.TableName]; } }
		public WinConditionCollectTilesTable WinConditionCollectTilesTable { get { return (WinConditionCollectTilesTable)Tables[ZalvaNex.WinConditionCollectTilesSchema.TableName]; } }
		public WinConditionDestroyTilesTable WinConditionDestroyTilesTable { get { return (WinConditionDestroyTilesTable)Tables[ZalvaNex.WinConditionDestroyTilesSchema.TableName]; } }
		public WinConditionEffectConfigTable WinConditionEffectConfigTable { get { return (WinConditionEffectConfigTable)Tables[ZalvaNex.WinConditionEffectConfigSchema.TableName]; } }
		public WinConditionListenTriggerTable WinConditionListenTriggerTable { get { return (WinConditionListenTriggerTable)Tables[ZalvaNex.WinConditionListenTriggerSchema.TableName]; } }
		/// <summary>
		/// The final accessor pairs with the final registration, and both lists have the same
		/// length. A table added in only one place is either registered but unreachable through a
		/// typed property, or has a property whose key was never registered.
		/// </summary>
		public WinConditionMatchTilesTable WinConditionMatchTilesTable { get { return (WinConditionMatchTilesTable)Tables[ZalvaNex.WinConditionMatchTilesSchema.TableName]; } }

		// END_TABLES

        public Exception Load(string path, bool notify = true, bool binary = false, string key = null, string salt = null)
        {
            // Load reports problems by returning an Exception instead of throwing, both for a
            // missing asset and for any failure on the binary path, so the caller must check the
            // returned value. Resources.Load resolves path relative to a Resources folder, without
            // the file extension. The as cast gives null both when nothing is found there and when
            // the asset found is not a TextAsset.
            TextAsset asset = Resources.Load(path) as TextAsset;
            // For a missing asset, an ArgumentException is built with this database's Name and the
            // path and returned without being thrown, so it carries no stack trace and Import is
            // never called. For example, name "Main" and path "Data/game" give "Failed to load
            // gameDB Main at path: Data/game".
            if (asset == null) return new ArgumentException(string.Format("Failed to load gameDB {0} at path: {1}", Name, path));

            // Starts as null so that on the binary path it ends up holding either Import's result
            // or the caught exception, whichever occurred.
            Exception exception = null;
            // The binary flag chooses between the asset's raw bytes and its text, both taken from
            // the same TextAsset. A binary database file therefore has to be stored where Unity
            // imports it as a TextAsset, as it does for files with the .bytes extension.
            if (binary)
            {
                try
                {
                    // Deserialize turns asset.bytes into the input Import takes, using key and
                    // salt. Both default to null and are passed on unchanged. Whatever Import
                    // returns becomes Load's result, and notify is passed to Import as given.
                    exception = Import(BinaryGameDB.Deserialize(asset.bytes, key, salt), notify);
                }
                catch (Exception e)
                {
                    // Any exception thrown inside the try, whether by Deserialize or by Import, is
                    // caught here and returned as Load's result instead of propagating to the
                    // caller.
                    exception = e;
                }
            }
            else exception = Import(asset.text, notify);

            // The text path has no try/catch, so an exception thrown by Import on asset.text
            // propagates out of Load, while the binary path turns the same kind of failure into a
            // return value. Callers need to handle both a returned exception and a thrown one.
            return exception;
        }

        /// <summary>
        /// Adapts the library's Logger base to Unity's Debug class. Each override forwards its
        /// message or exception unchanged, with no filtering, prefix or level check.
        /// </summary>
        public class UnityLogger : GameDBLibrary.Logger
        {
            /// <summary>
            /// Parameterless and holds no state. The GameDB constructor creates one of these for
            /// each database instance it builds.
            /// </summary>
            public UnityLogger()
            {
            }
            /// <summary>
            /// Debug.Log writes an info-level entry to the Unity console or player log.
            /// </summary>
            public override void Log(string message)
            {
                Debug.Log(message);
            }
            /// <summary>
            /// Debug.LogError makes the entry show as an error in the console, and Unity's log
            /// message callbacks receive it with LogType.Error.
            /// </summary>
            public override void LogError(string message)
            {
                Debug.LogError(message);
            }
            /// <summary>
            /// Passes the exception object itself rather than its message, so Unity records it as
            /// LogType.Exception together with its stack trace.
            /// </summary>
            public override void LogException(Exception e)
            {
                Debug.LogException(e);
            }
        }
    }
}
