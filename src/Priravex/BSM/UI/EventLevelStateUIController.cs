/*
 * Shows one of three state objects for a single event level, chosen by comparing the player's
 * completed-level count with this level's index.
 */
using Priravex.Common.UI;
using UnityEngine;

namespace Priravex.BSM.UI
{
    public class EventLevelStateUIController : UIController
    {
        public int index;

        public GameObject lockedState;

        public GameObject availableState;

        public GameObject completedState;

        /// <summary>
        /// With index 2, a count of 1 shows locked, 2 shows available, and 3 or more shows
        /// completed; unassigned objects are skipped.
        /// </summary>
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
