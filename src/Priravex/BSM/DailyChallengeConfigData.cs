/*
 * Defines the daily challenge configuration types and the controllers that build them from
 * database rows. DailyChallengeConfigData holds level bounds plus ordered lists of streak and
 * price tier entries, while DailyChallengeGameConfigData holds on/off switches for the feature and
 * its play options. Each type offers Clone for an independent copy, and each controller converts a
 * row into one of these objects and fetches rows by key or in bulk. The config controller reads
 * the game DB and the game config controller reads the logic DB, so each returns null when its own
 * database is not set.
 */
using System.Collections.Generic;
using System;

using Newtonsoft.Json;
using ZalvaNex;
using TelleFen;
using ZalvaNexLogic;
using Priravex.Common.Data;

namespace Priravex.BSM {
   [Serializable]
   public class DailyChallengeConfigData : ICloneable {
      /// <summary>
      /// Filled from the database row name when loaded through the controller.
      /// </summary>
      public string id;
      public int minLevelToShow;
      public int maxLevelToShow;
      public int minLevelToAdd;
      public int maxLevelToAdd;
      /// <summary>
      /// Streaks and price tiers keep the row's order; each entry carries its own index and loop
      /// flag, which this class does not interpret.
      /// </summary>
      public List<DailyChallengeStreakData> streaks;
      public List<DailyChallengePriceConfigData> priceTiers;

      public bool isEndGame;
      public bool isEvent;


      /// <summary>
      /// All ints start at zero and both lists start empty, so a default config can be iterated
      /// without null checks on its lists.
      /// </summary>
      public DailyChallengeConfigData() {
         id = string.Empty;
         minLevelToAdd = 0;
         maxLevelToAdd = 0;
         minLevelToShow = 0;
         maxLevelToShow = 0;
         streaks = new List<DailyChallengeStreakData>();
         priceTiers = new List<DailyChallengePriceConfigData>();
         isEndGame = false;
         isEvent = false;
      }

      /// <summary>
      /// Deep copy: the streak and price tier lists are rebuilt from each entry's own Clone, so
      /// editing a cloned entry or list does not touch the source; a null or empty source list
      /// becomes an empty list here.
      /// </summary>
      public object Clone() {
         DailyChallengeConfigData cloneData = new DailyChallengeConfigData();
         // A null or empty id becomes string.Empty; string Clone returns the same instance, so the
         // text is shared, and strings are immutable.
         cloneData.id = !string.IsNullOrEmpty(this.id) ? (string)this.id.Clone() : string.Empty;
         cloneData.minLevelToShow = this.minLevelToShow;
         cloneData.maxLevelToShow = this.maxLevelToShow;
         cloneData.minLevelToAdd = this.minLevelToAdd;
         cloneData.maxLevelToAdd = this.maxLevelToAdd;
         cloneData.streaks = new List<DailyChallengeStreakData>();
         if (this.streaks != null && this.streaks.Count > 0) {
            foreach (DailyChallengeStreakData streakData in this.streaks) {
               cloneData.streaks.Add((DailyChallengeStreakData)streakData.Clone());
            }
         }
         cloneData.priceTiers = new List<DailyChallengePriceConfigData>();
         if (this.priceTiers != null && this.priceTiers.Count > 0) {
            foreach (DailyChallengePriceConfigData priceTiersConfigData in this.priceTiers) {
               cloneData.priceTiers.Add((DailyChallengePriceConfigData)priceTiersConfigData.Clone());
            }
         }
         cloneData.isEndGame = this.isEndGame;
         cloneData.isEvent = this.isEvent;

         return cloneData;
      }
   }

   [Serializable]
   public class DailyChallengeGameConfigData : ICloneable {
      public string id;
      public bool enableDailyChallenge;
      public bool enableFreePlay;
      public bool enableVideoPlay;
      public bool enablePayPlay;


      public DailyChallengeGameConfigData() {
         id = string.Empty;
         enableDailyChallenge = false;
         enableFreePlay = false;
         enableVideoPlay = false;
         enablePayPlay = false;
      }

      /// <summary>
      /// Flat copy of the id and four switches; there are no nested objects to duplicate.
      /// </summary>
      public object Clone() {
         return new DailyChallengeGameConfigData() {
            id = !string.IsNullOrEmpty(this.id) ? (string)this.id.Clone() : string.Empty,
            enableDailyChallenge = this.enableDailyChallenge,
            enableFreePlay = this.enableFreePlay,
            enableVideoPlay = this.enableVideoPlay,
            enablePayPlay = this.enablePayPlay
         };
      }
   }

   [Serializable]
   public class DailyChallengePriceConfigData : ICloneable {
      public string id;
      public DailyChallengePriceType priceType;
      public int amount;
      public bool loop;
      public int index;

      public DailyChallengePriceConfigData() {
         id = string.Empty;
         priceType = DailyChallengePriceType.None;
         amount = 0;
         loop = false;
         index = 0;
      }

      public object Clone() {
         return new DailyChallengePriceConfigData() {
            id = !string.IsNullOrEmpty(this.id) ? (string)this.id.Clone() : string.Empty,
            priceType = this.priceType,
            amount = this.amount,
            loop = this.loop,
            index = this.index
         };
      }
   }

   [Serializable]
   public class DailyChallengeStreakData : ICloneable {
      public string id;
      public int levelsAmount;
      public bool loop;
      public int index;
      public List<string> rewards;

      public DailyChallengeStreakData() {
         id = string.Empty;
         levelsAmount = 0;
         loop = false;
         index = 0;
         rewards = new List<string>();
      }

      /// <summary>
      /// Rewards is rebuilt as a new list of the same strings, so adding or removing a reward on
      /// the clone leaves the source list as it was.
      /// </summary>
      public object Clone() {
         DailyChallengeStreakData cloneData = new DailyChallengeStreakData();
         cloneData.id = !string.IsNullOrEmpty(this.id) ? (string)this.id.Clone() : string.Empty;
         cloneData.levelsAmount = this.levelsAmount;
         cloneData.loop = this.loop;
         cloneData.index = this.index;
         cloneData.rewards = new List<string>();
         if (this.rewards != null && this.rewards.Count > 0) {
            cloneData.rewards.AddRange(this.rewards);
         }

         return cloneData;
      }
   }

   public class DailyChallengeConfigDataController : DataController<DailyChallengeConfigData, global::ZalvaNex.DailyChallengeConfig> {
      /// <summary>
      /// Builds the config from one row, returning null for a null row. Price tiers and streaks are
      /// converted entry by entry into fresh lists, and a null or empty list on the row yields an
      /// empty list rather than null, so consumers can iterate without checks.
      /// </summary>
      public override DailyChallengeConfigData Convert(global::ZalvaNex.DailyChallengeConfig dbData) {
         DailyChallengeConfigData data = null;

         if (dbData != null) {
            data = new DailyChallengeConfigData();
            data.id = dbData.Name;
            data.minLevelToAdd = dbData.minLevelToAddVal;
            data.maxLevelToAdd = dbData.maxLevelToAddVal;
            data.minLevelToShow = dbData.minLevelToShowVal;
            data.maxLevelToShow = dbData.maxLevelToShowVal;
            data.priceTiers = new List<DailyChallengePriceConfigData>();
            if (dbData.priceTiersVal != null && dbData.priceTiersVal.Count > 0) {
               foreach (global::ZalvaNex.DailyChallengePriceConfig priceConfig in dbData.priceTiersVal) {
                  DailyChallengePriceConfigData priceData = new DailyChallengePriceConfigData();
                  priceData.id = !string.IsNullOrEmpty(dbData.Name) ? (string)dbData.Name.Clone() : string.Empty;
                  priceData.loop = priceConfig.loopVal;
                  priceData.index = priceConfig.indexVal;
                  priceData.amount = priceConfig.amountVal;
                  priceData.priceType = priceConfig.priceTypeVal;
                  data.priceTiers.Add(priceData);
               }
            }
            data.streaks = new List<DailyChallengeStreakData>();
            if (dbData.streaksVal != null && dbData.streaksVal.Count > 0) {
               foreach (global::ZalvaNex.DailyChallengeStreak streakConfig in dbData.streaksVal) {
                  DailyChallengeStreakData streakData = new DailyChallengeStreakData();
                  // Each streak takes its own row name as id, or string.Empty when that name is
                  // null or empty.
                  streakData.id = !string.IsNullOrEmpty(streakConfig.Name) ? (string)streakConfig.Name.Clone() : string.Empty;
                  streakData.loop = streakConfig.loopVal;
                  streakData.index = streakConfig.indexVal;
                  streakData.levelsAmount = streakConfig.levelsAmountVal;
                  streakData.rewards = new List<string>();
                  // Reward keys are copied into a new list, so later edits to streakData.rewards
                  // do not reach the row's list.
                  if (streakConfig.rewardsKeyVal != null && streakConfig.rewardsKeyVal.Count > 0) {
                     streakData.rewards.AddRange(streakConfig.rewardsKeyVal);
                  }
                  data.streaks.Add(streakData);
               }
            }
            data.isEndGame = dbData.isEndGameVal;
         }

         return data;
      }

      /// <summary>
      /// Returns null when no game DB is set; otherwise the result of a keyed lookup in
      /// DailyChallengeConfigTable.
      /// </summary>
      public override global::ZalvaNex.DailyChallengeConfig GetById(string id) {
         global::ZalvaNex.DailyChallengeConfig dbData = null;
         if (this.gameDB != null) {
            this.gameDB.DailyChallengeConfigTable.TryGetByKey(id, out dbData);
         }
         return dbData;
      }

      /// <summary>
      /// Both bulk methods return null, not an empty list, when the game DB is missing, so callers
      /// must tell that apart from a DB with no rows.
      /// </summary>
      public override List<DailyChallengeConfigData> GetValues() {
         return this.gameDB != null ? 
            GetValues(this.gameDB.DailyChallengeConfigTable.GetRows()) :
            null;
      }

      public override List<string> GetIds() {
         return this.gameDB != null ?
            GetDBIds(this.gameDB.DailyChallengeConfigTable.GetRows()) :
            null;
      }

      protected override void AddExtraData(DailyChallengeConfigData data) {
      }
   }

   public class DailyChallengeGameConfigDataController : DataController<DailyChallengeGameConfigData, global::ZalvaNexLogic.DailyChallengeGameConfig> {
      /// <summary>
      /// The row's play switches use different names: freePlayEnable, videoPlayEnable and
      /// payPlayEnable feed enableFreePlay, enableVideoPlay and enablePayPlay.
      /// </summary>
      public override DailyChallengeGameConfigData Convert(global::ZalvaNexLogic.DailyChallengeGameConfig dbData) {
         DailyChallengeGameConfigData data = null;

         if (dbData != null) {
            data = new DailyChallengeGameConfigData();
            data.id = dbData.Name;
            data.enableDailyChallenge = dbData.enableDailyChallengeVal;
            data.enableFreePlay = dbData.freePlayEnableVal;
            data.enableVideoPlay = dbData.videoPlayEnableVal;
            data.enablePayPlay = dbData.payPlayEnableVal;
         }

         return data;
      }

      /// <summary>
      /// Unlike the config controller above, lookups here go to logicDB, so this controller depends
      /// on the logic DB being loaded, not the game DB.
      /// </summary>
      public override global::ZalvaNexLogic.DailyChallengeGameConfig GetById(string id) {
         global::ZalvaNexLogic.DailyChallengeGameConfig dbData = null;
         if (this.logicDB != null) {
            this.logicDB.DailyChallengeGameConfigTable.TryGetByKey(id, out dbData);
         }
         return dbData;
      }

      public override List<DailyChallengeGameConfigData> GetValues() {
         return this.logicDB != null ? 
            GetValues(this.logicDB.DailyChallengeGameConfigTable.GetRows()) :
            null;
      }

      public override List<string> GetIds() {
         return this.logicDB != null ?
            GetDBIds(this.logicDB.DailyChallengeGameConfigTable.GetRows()) :
            null;
      }

      protected override void AddExtraData(DailyChallengeGameConfigData data) {
      }
   }
}
