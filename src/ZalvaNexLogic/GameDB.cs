/*
 * Assembles the game database. The constructor registers one table object per schema in Tables,
 * each with a factory that builds rows of the matching class and hands them this GameDB, so rows
 * can resolve references through the typed table properties. It then installs a Unity logger and
 * the Unity web request and form helpers. Load reads a TextAsset from Unity Resources, optionally
 * decodes its binary form with key and salt, and feeds the text to Import. It reports problems as
 * a returned Exception.
 */
using System;
using GameDBLibrary;
using UnityEngine;
namespace ZalvaNexLogic
{
    public class GameDB : GameDBBase
    {
        public GameDB(string name) : base(name, @"BSFLogic")
        {
            // Each table is stored under its schema's TableName, the same string its typed
            // property below uses to fetch and cast it. A new table needs both an Add here and a
            // matching property.
            Tables.Add(CleanConfigSchema.TableName, new CleanConfigTable(key => new CleanConfig(key, this)));
            Tables.Add(DailyChallengeGameConfigSchema.TableName, new DailyChallengeGameConfigTable(key => new DailyChallengeGameConfig(key, this)));
            Tables.Add(GameConfigSchema.TableName, new GameConfigTable(key => new GameConfig(key, this)));
            Tables.Add(GameModeSchema.TableName, new GameModeTable(key => new GameMode(key, this)));
            Tables.Add(GameplayGameModeSchema.TableName, new GameplayGameModeTable(key => new GameplayGameMode(key, this)));
            Tables.Add(MetagameGameModeSchema.TableName, new MetagameGameModeTable(key => new MetagameGameMode(key, this)));
            Tables.Add(MissionConfigSchema.TableName, new MissionConfigTable(key => new MissionConfig(key, this)));
            Tables.Add(PhaseSchema.TableName, new PhaseTable(key => new Phase(key, this)));
            Tables.Add(RemoteEventConfigSchema.TableName, new RemoteEventConfigTable(key => new RemoteEventConfig(key, this)));
            Tables.Add(ScoreConfigSchema.TableName, new ScoreConfigTable(key => new ScoreConfig(key, this)));
            Tables.Add(specialOfferConfigSchema.TableName, new specialOfferConfigTable(key => new specialOfferConfig(key, this)));
            Tables.Add(ThreeStarEventConfigSchema.TableName, new ThreeStarEventConfigTable(key => new ThreeStarEventConfig(key, this)));
            Tables.Add(TurnSchema.TableName, new TurnTable(key => new Turn(key, this)));
            Tables.Add(VideoRewardConfigSchema.TableName, new VideoRewardConfigTable(key => new VideoRewardConfig(key, this)));
            // Logger gets the UnityLogger adapter defined below.
            Logger = new UnityLogger();
            // Every GameDB construction assigns WebRequestHelper.Request and
            // WebRequestHelper.FormFactory to the GameDBLibraryUnity implementations.
            WebRequestHelper.Request = new GameDBLibraryUnity.WebRequest();
            WebRequestHelper.FormFactory = new GameDBLibraryUnity.FormFactory();
        }

        #region external
        /// <summary>
        /// Each property looks its table up by name and casts it, which throws InvalidCastException
        /// if another table type sits under that name.
        /// </summary>
        public CleanConfigTable CleanConfigTable { get { return (CleanConfigTable) Tables[CleanConfigSchema.TableName]; } }
        public DailyChallengeGameConfigTable DailyChallengeGameConfigTable { get { return (DailyChallengeGameConfigTable) Tables[DailyChallengeGameConfigSchema.TableName]; } }
        public GameConfigTable GameConfigTable { get { return (GameConfigTable) Tables[GameConfigSchema.TableName]; } }
        public GameModeTable GameModeTable { get { return (GameModeTable) Tables[GameModeSchema.TableName]; } }
        public GameplayGameModeTable GameplayGameModeTable { get { return (GameplayGameModeTable) Tables[GameplayGameModeSchema.TableName]; } }
        public MetagameGameModeTable MetagameGameModeTable { get { return (MetagameGameModeTable) Tables[MetagameGameModeSchema.TableName]; } }
        public MissionConfigTable MissionConfigTable { get { return (MissionConfigTable) Tables[MissionConfigSchema.TableName]; } }
        public PhaseTable PhaseTable { get { return (PhaseTable) Tables[PhaseSchema.TableName]; } }
        public RemoteEventConfigTable RemoteEventConfigTable { get { return (RemoteEventConfigTable) Tables[RemoteEventConfigSchema.TableName]; } }
        public ScoreConfigTable ScoreConfigTable { get { return (ScoreConfigTable) Tables[ScoreConfigSchema.TableName]; } }
        public specialOfferConfigTable specialOfferConfigTable { get { return (specialOfferConfigTable) Tables[specialOfferConfigSchema.TableName]; } }
        public ThreeStarEventConfigTable ThreeStarEventConfigTable { get { return (ThreeStarEventConfigTable) Tables[ThreeStarEventConfigSchema.TableName]; } }
        public TurnTable TurnTable { get { return (TurnTable) Tables[TurnSchema.TableName]; } }
        public VideoRewardConfigTable VideoRewardConfigTable { get { return (VideoRewardConfigTable) Tables[VideoRewardConfigSchema.TableName]; } }

        public Exception Load(string path, bool notify = true, bool binary = false, string key = null, string salt = null)
        {
            // Resources.Load takes a path relative to a Resources folder, without extension. The
            // as-cast gives null both when nothing is found and when the asset is not a TextAsset,
            // and both cases end in the ArgumentException below.
            var databaseText = Resources.Load(path) as TextAsset;

            if (databaseText == null)
            {
                // The error is returned, not thrown, so callers must check the result.
                return new ArgumentException(string.Format(@"Failed to load gameDB {0} at path: {1}", Name, path));
            }

            Exception exception = null;

            // Binary mode runs the bytes through BinaryGameDB.Deserialize with key and salt to get
            // the text Import reads. Any exception from either step is caught and returned.
            if (binary)
            {
                try
                {
                    var json = BinaryGameDB.Deserialize(databaseText.bytes, key, salt);
                    exception = Import(json, notify);
                }
                catch (Exception e)
                {
                    exception = e;
                }
            }
            else
            {
                // This branch has no try/catch, so anything Import throws here reaches the caller
                // as a thrown exception.
                exception = Import(databaseText.text, notify);
            }

            return exception;
        }

        #endregion

        #region internal

        /// <summary>
        /// Routes Log, LogError and LogException to the UnityEngine.Debug method of the same
        /// severity.
        /// </summary>
        public class UnityLogger : Logger
        {
            public override void Log(string message)
            {
                Debug.Log(message);
            }

            public override void LogError(string message)
            {
                Debug.LogError(message);
            }

            public override void LogException(Exception e)
            {
                Debug.LogException(e);
            }
        }
        #endregion
    }
}
