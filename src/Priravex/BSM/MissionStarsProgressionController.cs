/*
 * While bound, passes the star count of each OnStarsAdded event to the star category. Every active
 * star mission gains that many, and incremental achievements step by the same amount.
 */
using System.Collections.Generic;
using ZalvaNex;
using BSF = TelleFen;

namespace Priravex.BSM
{
    /// <summary>
    /// Counts the stars won for star missions and achievements.
    /// </summary>
    public class MissionStarsProgressionController : MissionProgressionController
    {
        public string missionTypeId = MissionCategorySchema.KeyStars;

        protected override void BindEvents()
        {
            base.BindEvents();
            PlayerManagerImpl.OnStarsAdded += HandleOnStarsAdded;
        }

        protected override void UnBindEvents()
        {
            base.UnBindEvents();
            PlayerManagerImpl.OnStarsAdded -= HandleOnStarsAdded;
        }

        protected void HandleOnStarsAdded(int stars)
        {
            // Zero or negative counts are skipped, so they never lower progress or send an
            // increment.
            if (stars > 0)
            {
                AddProgressionOfType(missionTypeId, stars);
            }
        }
    }
}
