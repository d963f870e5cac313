/*
 * Static access point for the DailyChallengeManagerImpl singleton instance.
 */
namespace Priravex.BSM {
   public class DailyChallengeManager : Singleton<DailyChallengeManagerImpl> {
   }
}
