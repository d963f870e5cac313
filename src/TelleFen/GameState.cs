/*
 * Groups the level and economy snapshots; Init must run before Update does anything, and Update
 * refreshes the level state before the economy state.
 */
using UnityEngine;

using Entitas;

namespace TelleFen {
   public class GameState {
      public CurrentLevelState currentlevelState;
      public EconomyState economyState;

      public GameState() {}

      public void Init() {
         this.currentlevelState = new CurrentLevelState();
         this.economyState = new EconomyState();
      }

      public void Update() {
         if (this.currentlevelState != null) {
            this.currentlevelState.UpdateCurrentLevel();
         }
         if (this.economyState != null) {
            this.economyState.UpdateEconomy();
         }
      }

      /// <summary>
      /// Replaces only the level state, so its first-call values restart while economy totals carry
      /// on.
      /// </summary>
      public void ResetCurrentLevelState() {
         this.currentlevelState = new CurrentLevelState();
      }
   }
}
