/*
 * Shows the end-of-level summary: the current level id, the win-condition results and the final
 * score. LoadControllers reads the win-condition results from BoardManager and the current score
 * from ScoreManager. InitControllers then pushes these into the child controllers, skipping any
 * that are not assigned.
 */
using System.Collections.Generic;
using TelleFen;
using Priravex.BSM;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

namespace Priravex.Common.UI
{
    public class LevelResultUIController : UIController
    {
        protected List<LevelWinConditionData> winConditions;
        protected float score;

        public Text levelText;
        public WinConditionListUIController winConditionListUIController;
        public CounterUIController counterUIController;
         
        protected override void LoadControllers()
        {
            base.LoadControllers();
            winConditions = BoardManager.instance.GetLevelWinConditionsResult();
            score = ScoreManager.instance.CurrentScore;
        }

        protected override void InitControllers()
        {
            base.InitControllers();

            if (levelText != null)
            {
                levelText.text = LevelManager.instance.GetCurrentLevelId();
            }
            if (winConditionListUIController != null && winConditions != null)
            {
                winConditionListUIController.SetData(
                    LevelManager.instance.GetCurrentLevelId(), null, winConditions, false, true, true);
                winConditionListUIController.Init(true);
            }
            if (counterUIController != null)
            {
                // The score is a float written with ToString, e.g. 1250 shows as 1250.
                counterUIController.SetData(UICounterType.Text, score.ToString(), false);
                counterUIController.Init(true);
            }
        }

        public override void Refresh()
        {
            base.Refresh();
        }
    }
}
