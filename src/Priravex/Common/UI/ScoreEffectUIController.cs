using TMPro;
using UnityEngine;

namespace Priravex.Common.UI
{
    /// <summary>
    /// Implementation of <see cref="UIController"/> to
    /// show a score text that destroys itself after a while.
    /// </summary>
    public class ScoreEffectUIController : UIController
    {
		public TextMeshProUGUI text;
        public float timeToDestroy = 2;
		protected float timeCounter;
        protected float score;

        /// <summary>
        /// Destruction is scheduled on init, so SetData must be called before Init.
        /// </summary>
        protected override void InitControllers()
        {
            base.InitControllers();
            Refresh();
            Destroy(gameObject, timeToDestroy);
        }

        public override void Refresh()
        {
            base.Refresh();
            if (text != null)
            {
                // Shows the score value as plain text, with no formatting.
                text.text = score.ToString();
            }
        }

        public void SetData(float score)
        {
            this.score = score;
        }
    }
}
