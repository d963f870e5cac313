/*
 * Reacts to show-booster events from the Entitas game context by opening the matching booster
 * popup and playing its sound. InitControllers creates a game entity that carries a
 * ShowBoosterListener pointing at this controller. OnShowBooster then maps the booster's type to
 * one of three popup-and-sound pairs.
 */
using TelleFen;
using Priravex.BSM;
using UnityEngine;

namespace Priravex.Common.UI 
{
	public class BoostersShowUIController : UIController, IShowBoosterListener 
	{
		#region CONSTS

		public const string BUTTERFLY_BOOSTER_SHOW_SOUND_TRIGGER = "BoosterButterflyShow";
		public const string MOVES_BOOSTER_SHOW_SOUND_TRIGGER = "BoosterMovesShow";
		public const string EXPLOSIVE_BOOSTER_SHOW_SOUND_TRIGGER = "BoosterExplosiveShow";
		#endregion

		protected GameEntity entityListener;

		protected override void InitControllers ()
		{
			base.InitControllers ();
			// Removing any earlier listener entity first stops repeated initialization from
			// leaving a second entity that also points at this controller.
			destroyEntityListener();
            entityListener = Contexts.sharedInstance.game.CreateEntity();
			entityListener.AddShowBoosterListener(this);			
		}

		private void OnDestroy()
		{
			// Removing the listener when the component is destroyed stops events from reaching a
			// destroyed object.
			destroyEntityListener();
			entityListener = null;
		}

		/// <summary>
		/// Entitas reuses destroyed entities, so the kept entity is destroyed only while it still
		/// holds this listener; a level's clean-up may have destroyed it and handed it to another.
		/// </summary>
		protected void destroyEntityListener()
		{
			if (entityListener != null && entityListener.isEnabled && entityListener.hasShowBoosterListener && entityListener.showBoosterListener.value.Contains(this))
			{
				entityListener.Destroy();
			}
		}

		protected void ShowButterfly()
		{
			PopUpManagerImpl.instance.ShowPopUp(PopUpType.BoosterButterflyShow, null, false, false, false);
			SoundManagerImpl.instance.PlaySound(BUTTERFLY_BOOSTER_SHOW_SOUND_TRIGGER);

		}
		protected void ShowExplosive()
		{
			PopUpManagerImpl.instance.ShowPopUp(PopUpType.BoosterExplosiveShow, null, false, false, false);
			SoundManagerImpl.instance.PlaySound(EXPLOSIVE_BOOSTER_SHOW_SOUND_TRIGGER);
		}
		protected void ShowMoves()
		{
			PopUpManagerImpl.instance.ShowPopUp(PopUpType.BoosterMovesShow, null, false, false, false);
			SoundManagerImpl.instance.PlaySound(MOVES_BOOSTER_SHOW_SOUND_TRIGGER);
		}

		public void OnShowBooster (GameEntity entity, string id)
		{
			// An empty id is ignored, and a MoreInventory booster or any other type outside the
			// three cases shows nothing.
			if (!string.IsNullOrEmpty(id))
			{
				BoosterData boosterData = BoosterManagerImpl.instance.GetBoosterData(id);
				switch (boosterData.type)
				{
					case BoosterType.Butterfly:
					{
						ShowButterfly();
						break;
					}
					case BoosterType.Moves:
					{
						ShowMoves();
						break;
					}
					case BoosterType.Explosive:
					{
						ShowExplosive();
						break;
					}
				}
			}
		}
	}
}
