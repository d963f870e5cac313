/*
 * Two lose pop-ups for the infinite mode extend the continue and video-continue lose pop-ups, each
 * adding an optional levels counter that is initialized right after the base controllers.
 */
using UnityEngine;
using Priravex.Common.UI;

namespace Priravex.BSM.UI
{
    public class InfiniteContinueLoseUIPopUpController : ContinueLoseUIPopUpController
    {

        public DailyChallengeLevelsCounterUIController levelsCounter;

        protected override void InitControllers()
        {
            base.InitControllers();

            // When no counter is assigned, the pop-up behaves exactly like its base class.
            if(levelsCounter != null)
            {
                levelsCounter.Init(true);
            }
        }
    }
}
namespace Priravex.BSM.UI
{
    public class InfiniteContinueVideoLoseUIPopUpController : ContinueVideoLoseUIPopUpController
    {
        public DailyChallengeLevelsCounterUIController levelsCounter;

        protected override void InitControllers()
        {
            base.InitControllers();

            if (levelsCounter != null)
            {
                levelsCounter.Init(true);
            }
        }
    }
}
