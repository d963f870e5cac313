/*
 * Lets a button open the daily challenge panel by raising the static OnDailyChallengeSelected
 * event; with no subscribers, nothing happens.
 */
using Priravex.BSM;
using System;
using UnityEngine;

namespace Priravex.Common.UI
{
    public class DailyChallengeUIController : UIController
    {
        public static event Action OnDailyChallengeSelected;

        public void OpenChallengePanel()
        {
            if (OnDailyChallengeSelected != null)
            {
                OnDailyChallengeSelected();
            }
        }
    }
}
