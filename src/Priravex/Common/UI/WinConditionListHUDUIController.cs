/*
 * Builds the HUD list of a level's win conditions, showing only those the board reports as active.
 * SetData stores the level, its JSON and its condition list. Init then cleans earlier clones and
 * creates one controller per active condition from a prefab chosen by condition id, or rebinds the
 * first entry when the list already held controllers. canClean records whether the list holds
 * clones made here, so Clean destroys only those and leaves entries assigned elsewhere.
 */
using System.Collections.Generic;
using TelleFen;
using UnityEngine;

namespace Priravex.Common.UI
{
    public class WinConditionListHUDUIController : UIController
    {
        /// <summary>
        /// Inspector pairing of a win condition id with the prefab used to draw it.
        /// </summary>
        [System.Serializable]
        public class UIWinConditionSetup
        {
            [EnumType(typeof(WinConditionData), false)]
            public string winConditionId;
            public WinConditionUIController controllerPrefab;
        }

        protected string levelId;
        protected List<LevelWinConditionData> data;

        /// <summary>
        /// True only after this class has instantiated a controller; it is reset to false when the
        /// first existing controller is rebound.
        /// </summary>
        protected bool canClean = false;
        protected bool needToCheck = false;
        protected bool showTicks;

        public Transform content;
        public WinConditionUIController defaultWinConditionPrefab;
        public List<UIWinConditionSetup> winConditionPrefabs;

        /// <summary>
        /// Holds the live row controllers; it is appended to and never reassigned in this class.
        /// </summary>
        public List<WinConditionUIController> winConditionControllerList;

        private LevelJson leveJson;

        protected override void InitControllers()
        {
            base.InitControllers();

            // Clean runs first, so a re-init does not stack new rows on top of the earlier clones.
            Clean();
            InitializeWinConditions();
        }

        public void InitializeWinConditions()
        {
            // The ids the board currently treats as active; a null or empty result leaves the list
            // untouched.
            var winConditions = BoardManagerImpl.instance.GetActiveWinConditions();

            if (data != null && data.Count > 0 && winConditions != null && winConditions.Count > 0)
            {
                // Read once before the loop, so rows created during this call do not switch later
                // conditions into the rebind branch.
                bool hasControllers = winConditionControllerList != null && winConditionControllerList.Count > 0;
                foreach (var winCondition in data)
                {
                    // only show active win conditions
                    if (winCondition != null && winConditions.Contains(winCondition.id))
                    {
                        // When the list held controllers before this call, no new ones are made. The
                        // first is rebound for each active condition and ends showing the last one,
                        // and canClean stays false so Clean will not destroy it.
                        if (hasControllers)
                        {
                            canClean = false;
                            if (winConditionControllerList[0] != null)
                            {
                                winConditionControllerList[0].SetData(levelId, leveJson, winCondition, needToCheck,
                                    showTicks, isHUD: true);
                                winConditionControllerList[0].Init(true);
                            }
                        }
                        else if (content != null)
                        {
                            // When no setup matches, the default prefab is used; with neither, a
                            // warning is logged and the condition gets no row.
                            WinConditionUIController wcController = getWinConditionController(winCondition.id);

                            if (wcController == null)
                            {
                                if (defaultWinConditionPrefab != null)
                                {
                                    wcController = defaultWinConditionPrefab;
                                }
                                else
                                {
                                    Debug.LogWarning("[" + GetType().Name + "] " + "Unable to get win condition controller for this win condition: " + winCondition.id);
                                }
                            }

                            if (wcController != null)
                            {
                                canClean = true;
                                WinConditionUIController newResult = Instantiate(wcController, content);
                                // Forces unit local scale, whatever the prefab's scale.
                                newResult.transform.localScale = Vector3.one;

                                // isHUD is always true here, which makes the row use the HUD
                                // thumbnail and show an inactive goal as done.
                                newResult.SetData(levelId, leveJson, winCondition, needToCheck, showTicks, isHUD: true);
                                newResult.Init(true);
                                winConditionControllerList.Add(newResult);
                            }
                        }
                    }
                }
            }
        }

        public void Clean()
        {
            if (canClean)
            {
                if (winConditionControllerList != null && winConditionControllerList.Count > 0)
                {
                    // The count is cached. Destroy defers removal to the end of the frame, while
                    // the list is cleared at once.
                    int l = winConditionControllerList.Count;
                    for (int i = 0; i < l; i++)
                    {
                        if (winConditionControllerList[i] != null)
                        {
                            Destroy(winConditionControllerList[i].gameObject);
                        }
                    }
                    winConditionControllerList.Clear();
                }
            }
        }

        /// <summary>
        /// Only stores the values; call it before Init, because InitControllers builds the rows
        /// from them.
        /// </summary>
        public void SetData(string levelId, LevelJson levelJson, List<LevelWinConditionData> data,
            bool needToCheck = false, bool showTicks = true)
        {
            this.levelId = levelId;
            this.leveJson = levelJson;
            this.data = data;
            this.needToCheck = needToCheck;
            this.showTicks = showTicks;
        }

        protected WinConditionUIController getWinConditionController(string winConditionId)
        {
            WinConditionUIController controller = null;

            // The first setup whose id matches exactly (ordinal, case-sensitive) wins. The result
            // is null for an empty id or no match.
            if (!string.IsNullOrEmpty(winConditionId) && winConditionPrefabs != null && winConditionPrefabs.Count > 0)
            {
                foreach (var setup in winConditionPrefabs)
                {
                    if (setup != null && !string.IsNullOrEmpty(setup.winConditionId) &&
                        setup.winConditionId.Equals(winConditionId))
                    {
                        controller = setup.controllerPrefab;
                        break;
                    }
                }
            }

            return controller;
        }
    }
}
