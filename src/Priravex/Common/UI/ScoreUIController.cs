/*
 * Keeps the in-level score display in step with the score manager. Every OnScoreUpdated triggers
 * Refresh, which reads the current score rounded down, plays a star effect when the manager's star
 * count exceeds the stars already shown, and pushes the score to the counter and the star bar.
 * InitControllers reads the level's max score, draws the counter and stars from the stored score,
 * and resets the shown star count before the first Refresh.
 */
using TelleFen;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

namespace Priravex.Common.UI
{
	/// <summary>
    /// Implementation of <see cref="UIController"/> to 
    /// provide control for the <see cref="ScoreUIController"/> and set his values.
    /// </summary>
	public class ScoreUIController : UIController{

		protected int score;
		/// <summary>
		/// The current level's configured maximum. It is read once in InitControllers and passed to
		/// the star bar with each score.
		/// </summary>
		protected int maxScore;
		public StarsUIController starsUIController;
		public CounterUIController punctuationUIController;
		/// <summary>
		/// Counts the star effects already played, and is reset to 0 on init.
		/// </summary>
		protected int lastStarsCollected;

		protected override void BindEvents(){
			base.BindEvents();
			ScoreManagerImpl.OnScoreUpdated += HandleOnScoreUpdated;
		}
		
		protected override void UnBindEvents(){
			
			ScoreManagerImpl.OnScoreUpdated -= HandleOnScoreUpdated;

			base.UnBindEvents();
		}
		
        protected override void InitControllers()
        {
            base.InitControllers();
			
			// A current level JSON must be set before this controller initializes.
			maxScore = LevelManagerImpl.instance.GetCurrentLevelJson().levelConfig.maxScore;
			if (punctuationUIController != null){
				// Draws the value from SetData, or 0 if it was never set, before Refresh replaces
				// it with the manager's score.
				punctuationUIController.SetData(UICounterType.Text, score.ToString(), false);
				punctuationUIController.Refresh();
			}

			if (starsUIController != null){
				starsUIController.SetData(score, maxScore);
				starsUIController.Refresh();
				starsUIController.StarImagePosition();
			}
			lastStarsCollected = 0;

			Refresh();

        }

        public override void Refresh()
        {
            base.Refresh();

			updateScoreValue();

			CheckStars();

			if (punctuationUIController != null){
				punctuationUIController.SetData(UICounterType.Text, score.ToString(), false);
				punctuationUIController.Refresh();
			}

			if (starsUIController != null){
				starsUIController.SetData(score, maxScore);
				starsUIController.Refresh();
			}
        }

		public void SetData(int score)
		{
			this.score = score;
		}

		protected void updateScoreValue(){
			score = Mathf.FloorToInt(ScoreManagerImpl.instance.CurrentScore);
		}

		protected void CheckStars(){
			float nowStars = (float) ScoreManagerImpl.instance.CurrentStars;
			// The effect index follows the manager's current star count, while lastStarsCollected
			// grows by only one per call. Counts above three play no effect but are still counted.
			if( nowStars > lastStarsCollected && starsUIController != null ){
				if( nowStars == 1 ){
					starsUIController.ShowStarEffect(1, false);
				} else if ( nowStars == 2 ){
					starsUIController.ShowStarEffect(2, false);
				} else if ( nowStars == 3 ){
					starsUIController.ShowStarEffect(3, false);
				}
				lastStarsCollected++;
			}
		}
		
		/// <summary>
		/// The score argument is not used, because Refresh reads the manager directly.
		/// </summary>
		protected void HandleOnScoreUpdated(float score)
		{
			Refresh();
		}

	}
}
