/*
 * One level row of the three-stars event that puts the player beside a friend. It shows the
 * player's score, level stars and overall star total next to the friend's points, stars, total and
 * friend view. PlayLevel opens the level info popup, with a separate popup id for levels counted
 * as difficult. SetData must supply the level before Init, which fills the row once.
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
    public class EventOnlineElementUIController : UIController
    {
        public const string LEVEL_KEY = "TITLETEXT_POPUP_PRELEVEL";

        public TextMeshProUGUI levelName;

        public GameObject completeContent;

        public TextMeshProUGUI playerScore;

        public List<GameObject> playerStars;

        public TextMeshProUGUI playerTotalStars;

        public TextMeshProUGUI friendScore;

        public List<GameObject> friendStars;

        public UIFBFriendController fbFriend;

        public TextMeshProUGUI friendTotalStars;

        /// <summary>
        /// Carries the level id and beat flag along with the friend's id, points, stars and star
        /// total.
        /// </summary>
        protected PlayerThreeStarsEventData.ThreeStarsEventFriendsLevel _levelData;

        public override void Init(bool forceInit = false)
        {
            base.Init(forceInit);
            FillComponent();
        }

        protected void FillComponent()
        {
            if (_levelData != null)
            {
                // Nothing is filled when no level is set or the player has no saved data for this
                // level.
                PlayerLevelData currentPlayerLevelData = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerLevelData(_levelData.levelId);
                if (currentPlayerLevelData != null)
                {
                    if (playerScore != null)
                    {
                        playerScore.text = currentPlayerLevelData.score.ToString();
                    }
                    if (levelName != null)
                    {
                        levelName.text = Singleton<LocalizationManagerImpl>.instance.GetFormatedTextKey("TITLETEXT_POPUP_PRELEVEL", Singleton<LevelManagerImpl>.instance.GetLevelName(_levelData.levelId));
                    }
                    if (playerStars != null && playerStars.Count > 0)
                    {
                        // The player's stars come from the player's own level record; with 3 stars
                        // and three objects, all show, and with 0 none do.
                        for (int i = 0; i < playerStars.Count; i++)
                        {
                            playerStars[i].SetActive(currentPlayerLevelData.stars >= i + 1);
                        }
                    }
                    if (playerTotalStars != null)
                    {
                        // This is the player's overall star count from PlayerManagerImpl, not a
                        // count for this level.
                        playerTotalStars.text = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerStarsCount().ToString();
                    }
                    if (friendTotalStars != null)
                    {
                        friendTotalStars.text = _levelData.friendTotalStars.ToString();
                    }
                    if (friendScore != null)
                    {
                        friendScore.text = _levelData.friendsPoints.ToString();
                    }
                    if (fbFriend != null)
                    {
                        // The friend view gets a user carrying only the friend id and is then
                        // initialised without forcing.
                        FBUser friend = new FBUser
                        {
                            id = _levelData.friendId
                        };
                        fbFriend.Friend = friend;
                        fbFriend.Init(false);
                    }
                    if (friendStars != null && friendStars.Count > 0)
                    {
                        for (int j = 0; j < friendStars.Count; j++)
                        {
                            // Same rule as for the player, but fed from the event data: object j
                            // shows when friendStars is at least j+1.
                            friendStars[j].SetActive(_levelData.friendStars >= j + 1);
                        }
                    }
                    if (completeContent != null)
                    {
                        completeContent.SetActive(_levelData.beat);
                    }
                }
            }
        }

        public void SetData(PlayerThreeStarsEventData.ThreeStarsEventFriendsLevel data)
        {
            _levelData = data;
        }

        public void PlayLevel()
        {
            if (_levelData != null)
            {
                LevelInfoUIPopUpController.LevelInfoPopUpData value = new LevelInfoUIPopUpController.LevelInfoPopUpData(_levelData.levelId, null, false, false, string.Empty);
                Singleton<BlackboardImpl>.instance.transientData.meta.isStarEventLevel = true;
                // A level counted as difficult on the current map opens popup 87 instead of 9;
                // both get the same data, with the star-event flag already set.
                if (Singleton<LevelManagerImpl>.instance.isDifficultLevel(_levelData.levelId, Singleton<MapManagerImpl>.instance.GetCurrentMapId()))
                {
                    Singleton<PopUpManagerImpl>.instance.ShowPopUp(87, value, false, false, true);
                }
                else
                {
                    Singleton<PopUpManagerImpl>.instance.ShowPopUp(9, value, false, false, true);
                }
            }
        }
    }
}
