/*
 * One level row of the three-stars event. It shows the player's stored score, the localized level
 * title, lit stars and a completion mark, and opens the level info popup when played. SetData must
 * supply the level before Init, which fills the row once.
 */
using TelleFen;
using Priravex.BSM;
using Priravex.BSM.UI;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Priravex.Common.UI
{
    public class EventOfflineElementUIController : UIController
    {
        /// <summary>
        /// Localized title format key; the level name from LevelManagerImpl is its format argument.
        /// </summary>
        public const string LEVEL_KEY = "TITLETEXT_POPUP_PRELEVEL";

        public TextMeshProUGUI levelName;

        public TextMeshProUGUI score;

        public GameObject completeContent;

        public List<GameObject> stars;

        protected PlayerThreeStarsEventData.ThreeStarsEventLevel _levelData;

        public override void Init(bool forceInit = false)
        {
            base.Init(forceInit);
            FillComponent();
        }

        protected void FillComponent()
        {
            // The row is left as it was when no level is set or the player has no saved data for
            // that level id.
            if (_levelData != null)
            {
                PlayerLevelData currentPlayerLevelData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerLevelData(_levelData.levelId);
                if (currentPlayerLevelData != null)
                {
                    if (score != null)
                    {
                        // Score comes from the player's own level record, while stars and beat
                        // come from the event level data.
                        score.text = currentPlayerLevelData.score.ToString();
                    }
                    if (levelName != null)
                    {
                        levelName.text = Singleton<LocalizationManagerImpl>.instance.GetFormatedTextKey("TITLETEXT_POPUP_PRELEVEL", Singleton<LevelManagerImpl>.instance.GetLevelName(_levelData.levelId));
                    }
                    if (stars != null && stars.Count > 0)
                    {
                        for (int i = 0; i < stars.Count; i++)
                        {
                            // Star i lights when the event level's star count is at least i+1;
                            // with 2 stars and three objects, two show and the third hides.
                            stars[i].SetActive(_levelData.stars >= i + 1);
                        }
                    }
                    if (completeContent != null)
                    {
                        completeContent.SetActive(_levelData.beat);
                    }
                }
            }
        }

        public void SetData(PlayerThreeStarsEventData.ThreeStarsEventLevel data)
        {
            _levelData = data;
        }

        public void PlayLevel()
        {
            if (_levelData != null)
            {
                LevelInfoUIPopUpController.LevelInfoPopUpData value = new LevelInfoUIPopUpController.LevelInfoPopUpData(_levelData.levelId, null, false, false, string.Empty);
                // The blackboard flag is set before popup 9 is requested, so it is already true
                // when that popup opens.
                Singleton<BlackboardImpl>.instance.transientData.meta.isStarEventLevel = true;
                Singleton<PopUpManagerImpl>.instance.ShowPopUp(9, value, false, false, true);
            }
        }
    }
}
