/*
 * Shows the remaining-moves counter for a level. In InitControllers it registers itself as a
 * listener on newly created game-state and game entities. Show attaches it under the shooter's
 * view, seeds the count from the max-moves component, and plays the intro animation. Move updates
 * are clamped at zero, and the text is redrawn at once only when the count goes down. A rise is
 * stored silently and appears when the delayed add-moves component is removed, which redraws the
 * text and plays the add-move effect.
 */
using TelleFen;
using UnityEngine;
using UnityEngine.UI;

namespace Priravex.Common.UI
{
	public class LoseConditionUIController : UIController, IMovesListener, IMaxMovesListener, IDelayedAddMovesRemovedListener
	{
		protected LoseConditionType type;
		/// <summary>
		/// The number shown as text. It is never set below 0 by the move callbacks.
		/// </summary>
		protected int loseConditionAmount;

		public Animator animator;
		public Text loseConditionText;

		protected override void InitControllers ()
		{
			base.InitControllers ();
			// The listener is added on a fresh entity so that it receives moves changes from the
			// game-state context.
			GameStateEntity gameState = Contexts.sharedInstance.gameState.CreateEntity ();
			gameState.AddMovesListener (this);

			GameEntity gameEntity = Contexts.sharedInstance.game.CreateEntity ();
			gameEntity.AddDelayedAddMovesRemovedListener (this);

			if (loseConditionText != null) {
				loseConditionText.text = loseConditionAmount.ToString ();
			}

			Refresh ();
		}

		public override void Refresh ()
		{
			base.Refresh ();
			if (loseConditionText != null) {
				loseConditionText.text = loseConditionAmount.ToString ();
			}
		}

		#region Class behaviour
		public void SetData (int loseConditionAmount, LoseConditionType type)
		{
			this.loseConditionAmount = loseConditionAmount;
			this.type = type;
		}

		/// <summary>
		/// When a shooter view exists, the counter is parented to it one unit below the shooter's
		/// position at 1/60 scale. Otherwise it stays where it is.
		/// </summary>
		public void Show ()
		{
			if (Contexts.sharedInstance.game.hasShooter && Contexts.sharedInstance.game.shooterEntity != null && Contexts.sharedInstance.game.shooterEntity.hasView && Contexts.sharedInstance.game.shooterEntity.view.instance != null) {
				GameShooter shooter = (GameShooter)Contexts.sharedInstance.game.shooterEntity.view.instance;
				Vector3 pos = shooter.transform.position;
				transform.SetParent (shooter.transform);
				transform.position = pos + Vector3.down * 1;
				transform.localScale = Vector3.one / 60;
			}
				
			if (animator != null) {
				animator.SetTrigger ("in");
			}
			// Seeds the count from max moves, if present, so the first display matches the level
			// limit rather than the value passed to SetData.
			if (Contexts.sharedInstance.gameState.hasMaxMoves) {
				loseConditionAmount = Contexts.sharedInstance.gameState.maxMoves.count;
				Refresh ();
			}
		}

		/// <summary>
		/// The trigger is sent only while the animator's object is active in the hierarchy. The
		/// animator is enabled first so the trigger is processed.
		/// </summary>
		public void Hide ()
		{
			if (animator != null && animator.gameObject.activeInHierarchy) {
				animator.enabled = true;
				animator.SetTrigger ("out");
			}
		}

		public void ShowAddMovesFx ()
		{
			Refresh ();
			if (animator != null) {
				animator.SetTrigger ("addMove");
			}
		}

		#region IMoves implementation

		public void OnMaxMoves (GameStateEntity entity, int count)
		{
			// Updates are ignored while no gameplay mode exists or the game is stopped.
			if (Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode != null && !Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.isGameStopped ()) {
				// Only a drop redraws. For example, with 5 shown, a count of 4 stores 4 and
				// refreshes, a count of 7 stores 7 but leaves 5 on screen, and a count of -1
				// stores 0 and refreshes.
				if (count < loseConditionAmount) {
					loseConditionAmount = count > -1 ? count : 0;
					Refresh ();
				} else {
					loseConditionAmount = count > -1 ? count : 0;
				}
			}
		}

		public void OnMoves (GameStateEntity entity, int count)
		{
			if (Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode != null && !Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.isGameStopped ()) {
				if (count < loseConditionAmount) {
					loseConditionAmount = count > -1 ? count : 0;
					Refresh ();
				} else {
					loseConditionAmount = count > -1 ? count : 0;
				}
			}
		}

		#endregion

		#region IDelayedAddMovesRemovedListener implementation

		/// <summary>
		/// Shows the moves that OnMoves stored without redrawing, together with the add-move
		/// animation.
		/// </summary>
		public void OnDelayedAddMovesRemoved (GameEntity entity)
		{
			ShowAddMovesFx ();
		}

		#endregion
		#endregion
	}
}
