/*
 * Defines the serializable transient state that the blackboard carries, split into meta, gameplay,
 * saga, AI, infinite and event sections. The root constructor builds every section, so a freshly
 * made tree has no null section and readers can go straight to fields such as
 * saga.selectedRecipeId. Each section's constructor sets its own starting values, mostly empty
 * strings, false flags and empty lists.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM {
   [Serializable]
   public class BlackboardTransientData {
      public MetaGameTransientData meta;
      public GameplayTransientData gameplay;
      public SagaTransientData saga;
      public AITransientData ai;
      public InfiniteTransientData infinite;
      public EventTransientData events;

      /// <summary>
      /// Creating all six sections here is what lets BlackboardImpl.Reset rebuild the whole tree
      /// with a single construction.
      /// </summary>
      public BlackboardTransientData() {
         this.meta = new MetaGameTransientData();
         this.gameplay = new GameplayTransientData();
         this.saga = new SagaTransientData();
         this.ai = new AITransientData();
         this.infinite = new InfiniteTransientData();
         this.events = new EventTransientData();
      }
   }

   [Serializable]
   public class EventTransientData {
      public string lastLevel;
      public TelleFen.LevelJson currentLevel;
      public List<string> levelsPlayed;
      public GameEventData currentEvent;

      public string completedRecipeId;

      /// <summary>
      /// currentEvent starts as a default GameEventData rather than null, so readers that only
      /// null-check it will pass on a fresh section.
      /// </summary>
      public EventTransientData() {
         this.lastLevel = string.Empty;
         this.currentLevel = new TelleFen.LevelJson();
         this.levelsPlayed = new List<string>();
         this.currentEvent = new GameEventData();
         this.completedRecipeId = string.Empty;
      }
   }

   [Serializable]
   public class GameplayTransientData {
      public bool isLevelCompleted;
      public string sagaLevelCompletedMap;
      public string sagaLevelCompletedRecipe;
      public string placeMetaCompletedId;
      public string recipeCompletedId;
      public bool isStarEventLevelCompleted;
      public GameplayTransientData() {
         this.isLevelCompleted = false;
         this.sagaLevelCompletedMap = string.Empty;
         this.sagaLevelCompletedRecipe = string.Empty;
         this.placeMetaCompletedId = string.Empty;
         this.recipeCompletedId = string.Empty;
         this.isStarEventLevelCompleted = false;
      }
   }

   [Serializable]
   public class InfiniteTransientData {
      public string lastLevel;
      public string currentLevel;
      /// <summary>
      /// levelsPlayed starts as an empty list, so callers can add to it without a null check on a
      /// fresh section.
      /// </summary>
      public List<string> levelsPlayed;
      public InfiniteTransientData() {
         this.lastLevel = string.Empty;
         this.currentLevel = string.Empty;
         this.levelsPlayed = new List<string>();
      }
   }

   [Serializable]
   public class MetaGameTransientData {
      public string currentMapId;
      public string placeUnlockedId;
      public string recipeUnlockedId;
      public string recipeAvailableId;
      
      public bool useBoosterMoves;
      public bool useBoosterMoreInventory;
      public bool useBoosterButterfly;
      public bool useBoosterExplosive;
      public string freeBoosterUsed;

      public string selectedRecipeId;
      public bool isStarEventLevel;

      public bool showNextLevel;

      /// <summary>
      /// currentMapId and recipeUnlockedId start null, unlike the other strings here which start
      /// empty, and selectedRecipeId is left at its default null, so readers must null-check these
      /// three before calling string methods on them.
      /// </summary>
      public MetaGameTransientData() {
         this.currentMapId = null;
         this.recipeUnlockedId = null;
         this.placeUnlockedId = String.Empty;
         this.recipeAvailableId = String.Empty;
         this.freeBoosterUsed = String.Empty;
         this.useBoosterMoves = false;
         this.useBoosterMoreInventory = false;
         this.useBoosterButterfly = false;
         this.useBoosterExplosive = false;
         this.isStarEventLevel = false;
         this.showNextLevel = false;
      }
   }

   [Serializable]
   public class SagaTransientData {
      public string extraLevelAvailableId;
      public string extraLevelCompletedId;
      /// <summary>
      /// This saga selectedRecipeId, not the meta one, is what CurrentLevelState.GetMissionName
      /// appends to saga mission names.
      /// </summary>
      public string selectedRecipeId;
      public string selectedMapId;
      public string completedRecipeId;

      public SagaTransientData() {
         this.extraLevelAvailableId = string.Empty;
         this.extraLevelCompletedId = string.Empty;
         this.selectedRecipeId = string.Empty;
         this.selectedMapId = "sdsd";
         this.completedRecipeId = string.Empty;
      }
   }
}
