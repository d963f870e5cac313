/*
 * Collects a snapshot of the level being played for analytics: identifiers, move and ball counts,
 * level type and mode, progress, score, bubble totals and timing. UpdateCurrentLevel pulls these
 * from the level, player, score and board managers and from the shared gameState context on every
 * call, so repeated calls refresh the snapshot. A few values are captured only on the first call
 * (start time, board tile count, mission name) and kept afterwards, so only a fresh instance
 * restarts them.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SceneManagement;

using DeltaDNA;

using Priravex.BSM;
using TelleFen;

namespace TelleFen {
   public class CurrentLevelState {
      public string currentLevelId;
      public string currentLevelName;
      public int currentLevelMoves;
      public float currentLevelBalls;
      public int currentMoves;
      public Boolean tutorialLevel;
      public string currentLevelType;
      public float currentLevelDuration;
      public string currentLevelMode;
      public float completePercentage;
      public int currentBoard;

      public DateTime startTime;

      public float score;
      public float starsEarned;
      public float totalBubblesSimple;
      public float totalBubblesFallen;
      public float totalBubblesCauldron;
      public float totalBubblesExploded;
      public int aimingMiliseconds;
      public string shootType;
      public int usedMoves;
      public int ballsChanged;

      public void UpdateCurrentLevel() {
         // sets the missing name of the level on first try
         if (string.IsNullOrEmpty(currentLevelName) || currentLevelName.Equals("NOT_DEFINED")) {
            currentLevelName = GetMissionName();
         }

         int timesPlayed = 0;

         // A still-empty name is stored as NOT_DEFINED and timesPlayed stays 0, which marks the
         // name for retry on the next call and keeps the id suffix at 0.
         if (string.IsNullOrEmpty(currentLevelName)) {
            currentLevelName = "NOT_DEFINED";
         } else {
            PlayerLevelData playerLevelData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerLevelData(Singleton<LevelManagerImpl>.instance.GetCurrentLevelId());
            if(playerLevelData != null) {
               timesPlayed = playerLevelData.timesPlayed;
            }
         }

         // The AI scene appends the local long time string instead of a play count, so each
         // automated run gets a distinct id; other scenes join level id, DDNA user id and times
         // played, e.g. L12_<userId>_3 when timesPlayed is 3.
         if (SceneManager.GetActiveScene().name.Equals("GameplayAIScene")) {
            currentLevelId = Singleton<LevelManagerImpl>.instance.GetCurrentLevelId() + "_" + DeltaDNA.Singleton<DDNA>.Instance.UserID + "_" + System.DateTime.Now.ToLongTimeString();
         } else {
            currentLevelId = Singleton<LevelManagerImpl>.instance.GetCurrentLevelId() + "_" + DeltaDNA.Singleton<DDNA>.Instance.UserID + "_" + timesPlayed;
         }

         LevelJson levelJson = Singleton<LevelManagerImpl>.instance.GetLevelJson(Singleton<LevelManagerImpl>.instance.GetCurrentLevelId());
         if (levelJson != null) {
            // A maxMoves component on gameState overrides the level file's totalMoves.
            currentLevelMoves = (Contexts.sharedInstance.gameState.hasMaxMoves ? Contexts.sharedInstance.gameState.maxMoves.count : levelJson.levelConfig.totalMoves);

            // The tile count is captured only while currentLevelBalls is still 0, normally the
            // first update, so later calls keep the starting board size that CleanBoard progress
            // is measured against.
            if (this.currentLevelBalls == 0) {
               this.currentLevelBalls = Contexts.sharedInstance.game.boardService.instance.GetBoardTilesAmount();
            }

            this.tutorialLevel = !(Singleton<LevelTutorialManagerImpl>.instance.GetLevelTutorial(Singleton<LevelManagerImpl>.instance.GetCurrentLevelId()) == null);

            if (levelJson.levelConfig.winConditions != null && levelJson.levelConfig.winConditions.Count > 0) {
               // More than one win condition is reported as Multi_Board, a single one reports its
               // own id, and no conditions give N/A for both type and mode.
               if (levelJson.levelConfig.winConditions.Count > 1) {
                  currentLevelType = "Multi_Board";
               }
               else {
                  currentLevelType = levelJson.levelConfig.winConditions[0].id;
               }

               LevelData levelData = Singleton<LevelManagerImpl>.instance.GetLevelData(Singleton<LevelManagerImpl>.instance.GetCurrentLevelId());
               this.currentLevelMode = (levelData != null ? levelData.gameMode : "N/A");
            }
            else {
               currentLevelType = "N/A";
               this.currentLevelMode = "N/A";
            }

            currentBoard = 1;
            currentMoves = Contexts.sharedInstance.gameState.stats.usedMoves;

            List<float> winConditionPercentages = GetWinConditionPercentage(levelJson.levelConfig.winConditions);
            // Only the first win condition's fraction is reported; when none is tracked,
            // completePercentage keeps its previous value.
            if (winConditionPercentages.Count > 0) {
               completePercentage = winConditionPercentages[0];
            }
         }

         score = Singleton<ScoreManagerImpl>.instance.CurrentScore;
         starsEarned = Singleton<ScoreManagerImpl>.instance.CurrentStars;

         totalBubblesCauldron = Contexts.sharedInstance.gameState.stats.totalBubblesCauldron;
         totalBubblesFallen = Contexts.sharedInstance.gameState.stats.totalBubblesFallen;
         // One is subtracted from the simple-bubble total, clamped so 0 or 1 give 0; e.g. 5
         // reports 4.
         totalBubblesSimple = (Contexts.sharedInstance.gameState.stats.totalBubblesSimple > 1 ? Contexts.sharedInstance.gameState.stats.totalBubblesSimple - 1 : 0);
         totalBubblesExploded = Contexts.sharedInstance.gameState.stats.totalBubblesExploded;

         // A zero duration marks the first call: it records the UTC start and stores 1 as a
         // marker, and later calls report seconds elapsed since that start.
         if (this.currentLevelDuration == 0) {
            this.startTime = DateTime.UtcNow;
            this.currentLevelDuration = 1;
         } else {
            this.currentLevelDuration = (float)(DateTime.UtcNow - this.startTime).TotalSeconds;
         }

         this.aimingMiliseconds = GetAimingMiliseconds();
         this.shootType = Contexts.sharedInstance.gameState.stats.shootType;
         this.ballsChanged = Contexts.sharedInstance.gameState.stats.ballsChanged;
      }

      /// <summary>
      /// Returns 0 unless both aiming timestamps are present; otherwise parses both with
      /// DateTime.Parse, which throws on an unparsable string, and truncates the difference to
      /// whole milliseconds, negative if the end is before the start.
      /// </summary>
      protected int GetAimingMiliseconds() {
         int milliseconds = 0;
         if (!string.IsNullOrEmpty(Contexts.sharedInstance.gameState.stats.startAimingTime) && !string.IsNullOrEmpty(Contexts.sharedInstance.gameState.stats.endAimigTime)) {
            DateTime startTime = DateTime.Parse(Contexts.sharedInstance.gameState.stats.startAimingTime);
            DateTime endTime = DateTime.Parse(Contexts.sharedInstance.gameState.stats.endAimigTime);

            TimeSpan timeSpan = endTime - startTime;
            milliseconds = (int)timeSpan.TotalMilliseconds;
         }

         return milliseconds;
      }

      /// <summary>
      /// Builds one fraction per win condition the board manager still tracks, skipping any whose
      /// remaining count is -1 or lower. CleanBoard conditions use the tile count captured at the
      /// start, e.g. 80 tiles with 20 remaining gives 0.75; others use the condition amount, e.g.
      /// amount 10 with 4 remaining gives 0.6, and amount 0 gives 0. Results below 0, when more
      /// remain than the base, are clamped to 0.
      /// </summary>
      protected List<float> GetWinConditionPercentage(List<LevelWinConditionData> winConditionsData) {
         List<float> percentages = new List<float>();

         if (winConditionsData != null && winConditionsData.Count > 0) {
            foreach (LevelWinConditionData conditionData in winConditionsData) {
               float remaining = Singleton<BoardManagerImpl>.instance.GetWinConditionRemaining(conditionData.id);
               if (remaining > -1f) {
                  float percentage = 0f;
                  WinConditionData winConditionData = Singleton<LevelManagerImpl>.instance.GetWinConditionData(conditionData.id);
                  if (winConditionData.type.Equals(WinConditionType.CleanBoard) && this.currentLevelBalls > 0) {
                     percentage = (this.currentLevelBalls - remaining) / this.currentLevelBalls;
                  } else {
                     percentage = ((conditionData.amount > 0) ? (conditionData.amount - remaining) / conditionData.amount : 0f);
                  }

                  if (percentage < 0f) {
                     percentage = 0f;
                  }

                  percentages.Add(percentage); ;
               }
            }
         }

         return percentages;
      }

      /// <summary>
      /// Picks the naming scheme by active scene build index: 4 gives
      /// saga_&lt;levelName&gt;_&lt;recipeId&gt;, 7 gives event_&lt;streak+1&gt;_&lt;eventId&gt;, 5
      /// gives daily_&lt;streakLevels&gt;_&lt;levelsAmount&gt;, and any other index gives
      /// campaign_&lt;levelName&gt;. Event and daily names stay empty when their data is missing,
      /// which UpdateCurrentLevel turns into NOT_DEFINED.
      /// </summary>
      public string GetMissionName() {
         string missionName = string.Empty;
         string currentLevelId = Singleton<LevelManagerImpl>.instance.GetCurrentLevelId();
         string selectedRecipeId = Singleton<BlackboardImpl>.instance.transientData.saga.selectedRecipeId;
         Boolean isSaga = SceneManager.GetActiveScene().buildIndex == 4;
         Boolean isInfinite = SceneManager.GetActiveScene().buildIndex == 5;
         Boolean isEvent = SceneManager.GetActiveScene().buildIndex == 7;

         if (isSaga) {
            missionName = "saga_" + Singleton<LevelManagerImpl>.instance.GetLevelName(currentLevelId) + "_" + selectedRecipeId;
         }
         else if (isEvent) {
            GameEventData currentData = Singleton<BlackboardImpl>.instance.transientData.events.currentEvent;
            if (currentData != null) {
               PlayerEventData currentPlayerEventData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerEvent(currentData.id);
               // The streak count is shown one higher, e.g. currentStreakLevels 2 produces
               // event_3_<eventId>.
               missionName = "event_" + (currentPlayerEventData.currentStreakLevels + 1).ToString() + "_" + currentData.id;
            }
         }
         else if (isInfinite) {
            PlayerDailyChallenge data = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerDailyChallengeData();
            if (data != null) {
               DailyChallengeStreakData streakData = Singleton<DailyChallengeManagerImpl>.instance.GetStreakData(data.currentDailyChallengeConfigId, data.currentStreakIndex);
               if (streakData != null) {
                  missionName = "daily_" + data.currentStreakLevels + "_" + streakData.levelsAmount;
               }
            }
         }
         else {
            missionName = "campaign_" + Singleton<LevelManagerImpl>.instance.GetLevelName(currentLevelId);
         }

         return missionName;
      }

      /// <summary>
      /// Returns the id of the first recipe whose mapId equals the given map id, or null when the
      /// map id is empty or no recipe matches.
      /// </summary>
      protected string getRecipeId(string mapId) {
         string recipeId = null;

         List<RecipeData> recipes = Singleton<Priravex.BSM.DataManagerImpl>.instance.GetRecipes();
         if (recipes != null && recipes.Count > 0) {
            foreach (RecipeData recipe in recipes) {
               if (recipe != null && !string.IsNullOrEmpty(mapId) && recipe.mapId.Equals(mapId)) {
                  recipeId = recipe.id;
                  break;
               }
            }
         }

         return recipeId;
      }
   }
}
