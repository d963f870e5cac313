/*
 * Displays a fill bar and percentage text. UpdateBar only raises the target and either jumps to it
 * or, with updateInmediately off, lets Update step toward it each frame at speed units per second;
 * InitControllers resets both values to zero.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

namespace Priravex.Common.UI
{
    public class LoadingBarUIController : UIController
    {
        protected const string FILL_TEXT_FORMAT = "{0} %";

        [Header("Loading Bar Parameters")]
        public Image fillBar;
        public TextMeshProUGUI fillText;
         
        public bool updateInmediately = true;
        public float speed = 1;

        protected float _currentFillAmount = 0;
        protected float _targetFillAmount = 0;

        protected void Update()
        {
            if (!updateInmediately && _currentFillAmount != _targetFillAmount)
            {
                float deltaTime = Time.deltaTime;
                float sign = Mathf.Sign(_targetFillAmount - _currentFillAmount);
                // The bar moves speed units per second, e.g. speed 1 from 0 toward 0.5 takes about
                // 0.45 s before snapping.
                _currentFillAmount += sign * deltaTime * speed;
                // Within 0.05 of the target, the value snaps and updateInmediately turns on, so
                // later UpdateBar calls jump directly.
                if (Mathf.Abs(_targetFillAmount - _currentFillAmount) < 0.05f)
                {
                    _currentFillAmount = _targetFillAmount;
                    updateInmediately = true;
                }
                Refresh();
            }
        }

        protected override void InitControllers()
        {
            base.InitControllers();
            _currentFillAmount = 0;
            _targetFillAmount = 0;
            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();

            if (fillBar != null)
            {
                fillBar.fillAmount = _currentFillAmount;
            }

            if (fillText != null)
            {
                // A fill of 0.5 shows as 50 %.
                fillText.text = string.Format(FILL_TEXT_FORMAT, _currentFillAmount * 100);
            }
        }

        public void UpdateBar(float fillAmount)
        {
            // Values above 1 are read as percentages, e.g. 50 becomes 0.5; negative values become
            // 0.
            if (fillAmount > 1)
            {
                fillAmount = fillAmount / 100;
            }
            else if (fillAmount < 0)
            {
                fillAmount = 0;
            }
             
            // Lower values are ignored, so the target never moves backward; the bar still
            // refreshes.
            if (fillAmount > _targetFillAmount)
            {
                _targetFillAmount = fillAmount;
                if (updateInmediately)
                    _currentFillAmount = _targetFillAmount;
            }

            Refresh();
        }
    }
}
