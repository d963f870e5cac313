/*
 * Defines the Phase table, whose rows share a single float field, startDelay, and whose row keys
 * are listed as constants in PhaseSchema. PhaseTable registers that one field in m_fields under
 * the schema name, and Phase reads it back through GetValue and Convert.ChangeType. A caller picks
 * a key constant, fetches the row with GetByKey or TryGetByKey, then reads startDelayVal. The key
 * constants never reach m_fields; they only spare callers from retyping the key strings.
 */
namespace ZalvaNexLogic
{
	using System.Collections.Generic;
	using System.Linq;
	using System;
	using GameDBLibrary;
	
	public static class PhaseSchema
	{
		public static string TableName = "Phase";
		
		/// <summary>
		/// Both PhaseTable's field registration and Phase.startDelayVal look up this string, and
		/// the shared constant keeps the two identical.
		/// </summary>
		public static string FieldstartDelay = "startDelay";
		/// <summary>
		/// Row key constants. Each value equals the constant's name without the Key prefix, e.g.
		/// KeyWinCheck is "WinCheck", including KeyshooterRefresh, whose value starts with a
		/// lowercase letter.
		/// </summary>
		public static string KeyAddStars = "AddStars";
		public static string KeyBoardElementSync = "BoardElementSync";
		public static string KeyBoardMove = "BoardMove";
		public static string KeyBoardMoveNoDelay = "BoardMoveNoDelay";
		public static string KeyBoardPopulating = "BoardPopulating";
		public static string KeyBoardSwitchMove = "BoardSwitchMove";
		public static string KeyBoardTravelling = "BoardTravelling";
		public static string KeyBoostersShow = "BoostersShow";
		public static string KeyChangeBoardFinished = "ChangeBoardFinished";
		public static string KeyChangeLevel = "ChangeLevel";
		public static string KeyChangePlace = "ChangePlace";
		public static string KeyCharacterShow = "CharacterShow";
		public static string KeyCheckMultiBoard = "CheckMultiBoard";
		public static string KeyCheckShooter = "CheckShooter";
		public static string KeyCleanBoard = "CleanBoard";
		public static string KeyContinueLose = "ContinueLose";
		public static string KeyEnemyLose = "EnemyLose";
		public static string KeyEnemyWin = "EnemyWin";
		public static string KeyEventShow = "EventShow";
		public static string KeyFindIsolatedIsland = "FindIsolatedIsland";
		public static string KeyFreePowerUp = "FreePowerUp";
		public static string KeyGameModeStop = "GameModeStop";
		public static string KeyInitHome = "InitHome";
		public static string KeyInitHUD = "InitHUD";
		public static string KeyInitializeConditions = "InitializeConditions";
		public static string KeyInputDisable = "InputDisable";
		public static string KeyInputEnable = "InputEnable";
		public static string KeyLose = "Lose";
		public static string KeyLoseCheck = "LoseCheck";
		public static string KeyMissionCheck = "MissionCheck";
		public static string KeyMissionCount = "MissionCount";
		public static string KeyMove = "Move";
		public static string KeyOpenSagaMap = "OpenSagaMap";
		public static string KeyOpenStarEvent = "OpenStarEvent";
		public static string KeyPartyTime = "PartyTime";
		public static string KeyPlaceInit = "PlaceInit";
		public static string KeyPreloadEffects = "PreloadEffects";
		public static string KeyRateApp = "RateApp";
		public static string KeyResetBlackboard = "ResetBlackboard";
		public static string KeyRewardMetagameCheck = "RewardMetagameCheck";
		public static string KeySetup = "Setup";
		public static string KeySetupBoard = "SetupBoard";
		public static string KeySetupBounds = "SetupBounds";
		public static string KeySetupCamera = "SetupCamera";
		public static string KeySetupCharacter = "SetupCharacter";
		public static string KeySetupConditions = "SetupConditions";
		public static string KeySetupFinished = "SetupFinished";
		public static string KeySetupLevel = "SetupLevel";
		public static string KeySetUpNextBoard = "SetUpNextBoard";
		public static string KeySetupShooter = "SetupShooter";
		public static string KeySetupStage = "SetupStage";
		public static string KeyShooterHide = "ShooterHide";
		public static string KeyshooterRefresh = "shooterRefresh";
		public static string KeyShooterShow = "ShooterShow";
		public static string KeyShowButterflyBooster = "ShowButterflyBooster";
		public static string KeyShowCharacter = "ShowCharacter";
		public static string KeyShowChefText = "ShowChefText";
		public static string KeyShowExplosiveBooster = "ShowExplosiveBooster";
		public static string KeyShowGoals = "ShowGoals";
		public static string KeyShowLevelTutorial = "ShowLevelTutorial";
		public static string KeyShowMovesBooster = "ShowMovesBooster";
		public static string KeyShowStageObstacle = "ShowStageObstacle";
		public static string KeyShowStory = "ShowStory";
		public static string KeyShowTileCollectorZone = "ShowTileCollectorZone";
		public static string KeySpecialOfferShow = "SpecialOfferShow";
		public static string KeySpecialTileActions = "SpecialTileActions";
		public static string KeySwitchBoard = "SwitchBoard";
		public static string KeyTutorialMetagameCheck = "TutorialMetagameCheck";
		public static string KeyWaitForMove = "WaitForMove";
		public static string KeyWaitStageTiles = "WaitStageTiles";
		public static string KeyWaitStageTilesPartyTime = "WaitStageTilesPartyTime";
		public static string KeyWhatsNew = "WhatsNew";
		public static string KeyWin = "Win";
		public static string KeyWinCheck = "WinCheck";
		public static string KeyYouDidIt = "YouDidIt";
	}
	
	public class PhaseTable : TableBase
	{
		/// <summary>
		/// Only startDelay is registered, as FLOAT with the third flag off and no fourth argument.
		/// KeyType.NONE and a null key-field name go to the base.
		/// </summary>
		public PhaseTable(System.Func<string, RowBase> rowFactory) : base(PhaseSchema.TableName, KeyType.NONE, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{ 
				{ PhaseSchema.FieldstartDelay, new FieldBase(PhaseSchema.FieldstartDelay, FieldType.FLOAT, false, null) }
			};
		}
		
		public Phase GetByKey(string key)
		{
			// No existence check before indexing, in contrast to TryGetByKey. A stored row that is
			// not a Phase comes back as null.
			return m_data[key] as Phase;
		}
		
		public bool TryGetByKey(string key, out Phase row)
		{
			row = null;
			// The key is checked first, so a missing phase returns false instead of reaching the
			// indexer. A present key holding a non-Phase row also returns false.
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as Phase;
				return row != null;
			}
			return false;
		}
		
		public Dictionary<string, Phase> GetRows()
		{
            // Copies m_data into a new Dictionary<string, Phase>. Adding or removing entries in
            // the result leaves the table unchanged, though the Phase objects themselves are
            // shared.
            return m_data.ToDictionary(entry => entry.Key,
                                       entry => (Phase)entry.Value);
		}
	}
	
	public class Phase : RowBase
	{
		private GameDB m_gameDB;
		public Phase(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}
		
		/// <summary>
		/// Converts the stored value to float on every read, e.g. a stored double 0.25 gives 0.25f.
		/// A stored string would be parsed with the current culture, and a null throws
		/// InvalidCastException.
		/// </summary>
		public float startDelayVal { get { return (float)Convert.ChangeType(GetValue(PhaseSchema.FieldstartDelay), typeof(float)); } }
	}
}
