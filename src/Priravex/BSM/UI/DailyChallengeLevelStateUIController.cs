/*
 * Shows one level slot of the daily challenge streak as locked, available or completed by
 * comparing its index with the completed level count. With index 2, a count of 1 shows locked, 2
 * shows available and 3 shows completed.
 */
using Priravex.Common.UI;
using UnityEngine;

namespace Priravex.BSM.UI
{
    public class DailyChallengeLevelStateUIController : UIController
    {
        public int index;
        public GameObject lockedState;
        public GameObject availableState;
        public GameObject completedState;

        public void SetState(int completedLevels)
        {
            if (lockedState != null)
            {
                lockedState.SetActive(completedLevels < index);
            }

            if (availableState != null)
            {
                availableState.SetActive(completedLevels == index);
            }

            if (completedState != null)
            {
                completedState.SetActive(completedLevels > index);
            }
        }
    }
}
