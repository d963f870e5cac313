/*
 * Implements IAnalyticsService by forwarding each tracking call unchanged to the
 * AnalyticsManagerImpl singleton; the contexts constructor argument is not used.
 */
using TelleFen;
using UnityEngine;

namespace Priravex.BSM {
   public class UnityAnalyticsService : IAnalyticsService {
      public UnityAnalyticsService(Contexts contexts) {}

      /// <summary>
      /// Each call resolves the singleton at call time, so the manager must exist whenever a
      /// tracking call is made.
      /// </summary>
      public void UpdateGameState() {
         Singleton<AnalyticsManagerImpl>.instance.UpdateGameState();
      }

      public void TrackMove() {
         Singleton<AnalyticsManagerImpl>.instance.TrackMove();
      }
      public void TrackGameWin() {
         Singleton<AnalyticsManagerImpl>.instance.TrackGameWin();
      }

      public void TrackGameLose() {
         Singleton<AnalyticsManagerImpl>.instance.TrackGameLose();
      }
      
      public void TrackLevelStart() {
         Singleton<AnalyticsManagerImpl>.instance.TrackLevelStart();
      }
   }
}
