using System;

namespace Priravex.BSM
{
    public class PlayerDailyChallengeChecker : PlayerCheckerController
    {
        public PlayerDailyChallengeChecker() : base() { }

        /// <summary>
        /// The free play stamp holds the ticks of the local midnight of the last reset, so the
        /// challenge is reset once a later day has begun.
        /// </summary>
        public override void Refresh()
        {
            if (_data != null && _data.dailyChallenge != null && _data.dailyChallenge.lastFreeTime > 0)
            {
                if (new DateTime(_data.dailyChallenge.lastFreeTime).Date < DateTime.Today)
                {
                    PlayerManager.instance.ResetCurrentPlayerDailyChallenge(true);
                }
            }
        }
    }
}
