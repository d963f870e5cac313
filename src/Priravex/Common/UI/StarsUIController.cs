/*
 * Shows gameplay score progress as a fill bar with three star markers placed along it at the
 * level's star thresholds, and spawns star effects. SetData supplies the score and maximum.
 * Refresh, which also runs at init, turns them into the fill. StarImagePosition moves the markers
 * using the current level's thresholds from the level manager.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Priravex.BSM;
using TelleFen;

namespace Priravex.Common.UI
{
    public class StarsUIController : UIController
    {
        protected float score;
        protected float maxScore;
        // UI
        public List<RectTransform> stars;
        public Image fillBarImage;
        public GameplayStarEffectController singleStarEffectPrefab;
        public GameplayStarsEffectController multiStarsEffectPrefab;

        protected override void InitControllers()
        {
            base.InitControllers();

            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();

            // Barra
            if (fillBarImage != null)
            {
                // The fraction is 0 when no maximum is set and is capped at 1; for example, 1200
                // of 1000 fills the bar completely.
                var percentage = (maxScore > 0) ? score / maxScore : 0f;
                if (percentage > 1f)
                {
                    percentage = 1f;
                }
                fillBarImage.fillAmount = percentage;
            }
        }

        /// <summary>
        /// Takes effect on the next Refresh or StarImagePosition call.
        /// </summary>
        public void SetData(float score, int maxScore)
        {
            this.score = score;
            this.maxScore = maxScore;
        }

        public void StarImagePosition()
        {
            var levelJson = LevelManagerImpl.instance.GetCurrentLevelJson();

            if (maxScore > 0)
            {
                // maxScore is a float, so these are fractional positions along the bar; for
                // example, star1 of 500 with maxScore 1000 gives 0.5.
                var percentageStar1 = levelJson.levelConfig.star1 / maxScore;
                var percentageStar2 = levelJson.levelConfig.star2 / maxScore;
                var percentageStar3 = levelJson.levelConfig.star3 / maxScore;

                // Markers move only when exactly three are assigned.
                if (stars != null && stars.Count == 3)
                {
                    // All markers use the width of the first. For example, anchors 0.4 to 0.5 give
                    // a half width of 0.05, so a 0.5 threshold places the marker from 0.45 to
                    // 0.55.
                    var halfWidth = (stars[0].anchorMax.x - stars[0].anchorMin.x) / 2;

                    stars[0].anchorMax = new Vector2(percentageStar1 + halfWidth, stars[0].anchorMax.y);
                    stars[0].anchorMin = new Vector2(percentageStar1 - halfWidth, stars[0].anchorMin.y);
                    stars[1].anchorMax = new Vector2(percentageStar2 + halfWidth, stars[1].anchorMax.y);
                    stars[1].anchorMin = new Vector2(percentageStar2 - halfWidth, stars[1].anchorMin.y);
                    stars[2].anchorMax = new Vector2(percentageStar3 + halfWidth, stars[2].anchorMax.y);
                    stars[2].anchorMin = new Vector2(percentageStar3 - halfWidth, stars[2].anchorMin.y);
                }
            } else
            {
                Debug.LogError("[StartUIController] Level Max score is 0");
            }
        }

        public void ShowStarEffect(int starsAmount, bool isMultiStarEffect)
        {
            if(!isMultiStarEffect)
            {
                var obj = Instantiate(singleStarEffectPrefab);

                obj.starNum = starsAmount;
                // Both effect types spawn at the same fixed world position.
                obj.transform.position = new Vector3(4.5f, -10, 0);
                obj.gameObject.SetActive(true);
                // Only the single-star effect gets Init before StartEffect.
                obj.Init(true);
                obj.StartEffect();
            }
            else
            {
                var obj = Instantiate(multiStarsEffectPrefab);

                obj.starNum = starsAmount;
                obj.transform.position = new Vector3(4.5f, -10, 0);
                obj.gameObject.SetActive(true);
                obj.StartEffect();
            }

        }
    }
}
