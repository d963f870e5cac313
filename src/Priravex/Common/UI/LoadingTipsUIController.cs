/*
 * Shows a random loading tip chosen from those unlocked for the player's current level. LoadData
 * filters all tips once through isCorrectLevel. Every Refresh then picks a new random tip and
 * shows its thumbnail and localized text, or hides both widgets when the picked tip has no text.
 * With no eligible tips, Refresh leaves the widgets as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelleFen;
using Priravex.BSM;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

namespace Priravex.Common.UI
{
    public class LoadingTipsUIController : UIController
    {
        protected List<TipData> _data;
        protected TipData currentTip;

        public ThumbnailUIController tipImage;

        public TextMeshProUGUI tipText;
         
        protected override void LoadData()
        {
            base.LoadData();
            loadTips();
        }

        protected override void InitControllers()
        {
            base.InitControllers();
            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();

            if (_data != null && _data.Count > 0)
            {
                currentTip = getNewTip();

                if (currentTip != null && !string.IsNullOrEmpty(currentTip.text))
                {
                    if (tipImage != null)
                    {
                        tipImage.gameObject.SetActive(true);
                        // A tip without a thumbnail still shows the image object, which keeps any
                        // earlier thumbnail.
                        if (currentTip.thumbnail != null)
                        {
                            tipImage.SetData(currentTip.thumbnail);
                            tipImage.Init(true);
                        }
                    }

                    if (tipText != null)
                    {
                        tipText.gameObject.SetActive(true);
                        tipText.text = LocalizationManager.instance.GetTextValueByKey(currentTip.text);
                    }
                }
                else
                {
                    if (tipImage != null)
                    {
                        tipImage.gameObject.SetActive(false);
                    }

                    if (tipText != null)
                    {
                        tipText.gameObject.SetActive(false);
                    }
                }
            }
        }

        protected void loadTips()
        {
            _data = new List<TipData>();
            var allTips = DataManager.instance.GetTips();
            int currentPlayerLevelIndex = PlayerManager.instance.GetCurrentPlayerCurrentLevelIndex();
            foreach (var item in allTips)
            {
                if (item != null && isCorrectLevel(item.minLevel, currentPlayerLevelIndex))
                {
                    _data.Add(item);
                }
            }
        }

        /// <summary>
        /// A tip is eligible when it has no minimum level, when that level has no data or gameName,
        /// or when gameName parses to a non-negative index no higher than the player's, e.g. 8
        /// passes with player index 10 while 12 fails.
        /// </summary>
        protected bool isCorrectLevel(string levelId, int currentPlayerLevelIndex)
        {
            bool isCorrect = false;
            if (!string.IsNullOrEmpty(levelId))
            {
                var levelData = DataManager.instance.GetLevelData(levelId);

                if (levelData != null && !string.IsNullOrEmpty(levelData.gameName))
                {
                    try
                    {
                        int levelIndex = int.Parse(levelData.gameName);
                        isCorrect = levelIndex >= 0 ? levelIndex <= currentPlayerLevelIndex : false;
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                    }
                }
                else
                {
                    isCorrect = true;
                }
            }
            else
            {
                isCorrect = true;
            }

            return isCorrect;
        }

        public TipData getNewTip()
        {
            TipData tip = null;
            if (_data != null && _data.Count > 0)
            {
                // The integer Random.Range excludes its upper bound, so every index from 0 to
                // Count-1 can be picked; consecutive calls may repeat a tip.
                int tipIndex = UnityEngine.Random.Range(0, _data.Count);
                tip = _data[tipIndex];
            }
            return tip;
        }
    }
}
