/*
 * Tracks the player's lives, soft coins and hard coins between calls and accumulates how much of
 * each was gained or spent. UpdateEconomy compares each stored value with the player's current
 * one, books the difference, then stores the current value as the new baseline.
 */
using UnityEngine;
using Priravex.BSM;

namespace TelleFen {
   public class EconomyState {
      public int lives;
      public float livesSpended;
      public float livesCollected;


      public float softCoins;
      public float hardCoins;
      public float softCoinsSpended;
      public float hardCoinsSpended;

      public float softCoinsCollected;
      public float hardCoinsCollected;

      public void UpdateEconomy() {
         // A drop is subtracted from the spent total, so spending accumulates as a negative sum,
         // e.g. 5 lives falling to 3 moves livesSpended down by 2; a rise or no change adds to the
         // collected total. Because lives starts at 0, the first call books the player's whole
         // current amount as collected.
         if (this.lives > Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerState().lives) {
            this.livesSpended -= (this.lives - Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerState().lives);
         }
         else {
            this.livesCollected += (Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerState().lives - this.lives);
         }
         this.lives = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerState().lives;


         if (this.softCoins > Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerEconomy().softCoins) {
            this.softCoinsSpended -= (this.softCoins - Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerEconomy().softCoins);
         }
         else {
            this.softCoinsCollected += (Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerEconomy().softCoins - this.softCoins);
         }
         this.softCoins = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerEconomy().softCoins;


         if (this.hardCoins > Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerEconomy().hardCoins) {
            this.hardCoinsSpended -= (this.hardCoins - Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerEconomy().hardCoins);
         }
         else {
            this.hardCoinsCollected += (Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerEconomy().hardCoins - this.hardCoins);
         }
         this.hardCoins = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerEconomy().hardCoins;
      }

   }
}
