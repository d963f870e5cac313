/*
 * Story pop-up whose only action takes the current step, closes the story panel and starts the
 * base level-opening coroutine for the player's current level id.
 */
using Priravex.BSM;
using UnityEngine;

namespace Priravex.Common.UI
{
    public class StoryLevel4PopUpController : StoryUIPopUpController
    {

        #region Lifecycle

        #endregion

        #region Opend level
        public void OpenLevel()
        {
            _currentStep = _data.steps[_currentStepIndex];

            CloseStoryPanel(true, false);

            StartCoroutine(OpenLevelCoroutine(Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerCurrentLevelId()));
        }
        #endregion
    }
}
