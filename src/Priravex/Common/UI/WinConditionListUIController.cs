/*
 * Builds the level-info list of win conditions: one row per condition in the data given to
 * SetData, with no filter against the board. Each row's prefab comes from a path in the
 * condition's data, loaded from Resources, with defaultWinConditionPrefab as the fallback. Init
 * destroys rows made here earlier, then builds a fresh list. Rows get isHUD false and the
 * showResult flag given to SetData.
 */
using System.Collections.Generic;
using TelleFen;
using UnityEngine;

namespace Priravex.Common.UI
{
    public class WinConditionListUIController : UIController
    {
        [System.Serializable]
        public class UIWinConditionSetup
        {
            [EnumType(typeof(WinConditionData), false)]
            public string winConditionId;
            public WinConditionUIController controllerPrefab;
        }

        protected string levelId;
        protected List<LevelWinConditionData> data;

        protected bool canClean = false;
        protected bool needToCheck = false;
        protected bool showTicks;
        /// <summary>
        /// Passed to each row, where it switches the amount, ticks and description to the result
        /// style.
        /// </summary>
        protected bool showResult;

        public Transform content;
        public WinConditionUIController defaultWinConditionPrefab;

        public List<WinConditionUIController> winConditionControllerList;
        private LevelJson levelJson;

        protected override void InitControllers()
        {
            base.InitControllers();

            Clean();
            InitializeWinConditions();
        }

        /// <summary>
        /// Adds nothing to the base refresh; each row refreshes itself from its own event
        /// listeners.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
        }

        public void InitializeWinConditions()
        {
            if (data != null && data.Count > 0)
            {
                // A new list replaces the old one on every call, so rows from an earlier call are
                // removed only by the Clean that runs before this.
                winConditionControllerList = new List<WinConditionUIController>();
                foreach (var winCondition in data)
                {
                    // Each condition gets its own controller; the first one is rebound only once
                    // the list already holds a controller for every condition.
                    if (winConditionControllerList != null && winConditionControllerList.Count >= data.Count)
                    {
                        canClean = false;
                        if (winConditionControllerList[0] != null)
                        {
                            winConditionControllerList[0].SetData(levelId, levelJson, winCondition, needToCheck,
                                showTicks, false, false);
                            winConditionControllerList[0].Init(true);
                        }
                    }
                    else if (content != null)
                    {
                        // This is null here only when the condition's data names a path that
                        // Resources cannot load. Missing data or an empty path already yields the
                        // default prefab.
                        WinConditionUIController wcController = getWinConditionController(winCondition.id);

                        if (wcController == null)
                        {
                            if (defaultWinConditionPrefab != null)
                            {
                                    Debug.LogWarning("[" + GetType().Name + "] " + "Unable to get win condition controller for this win condition (using default) : " + winCondition.id);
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
                            newResult.transform.localScale = Vector3.one;

                            // Unlike the HUD list, this passes showResult through and sets isHUD
                            // false, so rows show the level-info thumbnail.
                            newResult.SetData(levelId, levelJson, winCondition, needToCheck, showTicks, showResult, false);
                            newResult.Init(true);
                            winConditionControllerList.Add(newResult);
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
                    // The count is cached. Destroy removes the objects at the end of the frame,
                    // and the list is cleared right away.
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
        /// Stores the values only; call it before Init, because InitControllers builds the rows
        /// from them.
        /// </summary>
        public void SetData(string levelId, LevelJson levelJson, List<LevelWinConditionData> data, bool needToCheck = false, bool showTicks = true, bool showResult = false)
        {
            this.levelId = levelId;
            this.levelJson = levelJson;
            this.data = data;
            this.needToCheck = needToCheck;
            this.showTicks = showTicks;
            this.showResult = showResult;
        }

        protected WinConditionUIController getWinConditionController(string winConditionId)
        {
            WinConditionUIController controller = null;

            // Missing data, or data with an empty uiLevelInfoControllerPath, selects the default
            // prefab; otherwise the path is loaded from a Resources folder.
            var data = DataManagerImpl.instance.GetWinConditionData(winConditionId);
            if (data != null && !string.IsNullOrEmpty(data.uiLevelInfoControllerPath))
            {
                controller = Resources.Load<WinConditionUIController>(data.uiLevelInfoControllerPath);
            }
            else
            {
                controller = defaultWinConditionPrefab;
            }

            return controller;
        }
    }
}
