/*
 * View controller that, on Start, activates the tile's animator and fires a start trigger chosen
 * by the sign of the entity's amount.
 */
using UnityEngine;
using Priravex.Common.Data;

namespace TelleFen
{
	public class MoreLessGameTile : UnityViewController
	{
		public override void InitializeView(Contexts contexts, Entitas.IEntity entity)
		{
			base.InitializeView(contexts, entity);

			_entity = (GameEntity)entity;
		}

		private void Start()
		{
			setInitialAmount();
		}

		#region Behaviours

		protected void setInitialAmount()
		{
			// Every listed component and an active attached cell must be present; otherwise
			// nothing is animated.
			if (_entity != null && _entity.hasTile && _entity.isMoreLessTile && _entity.hasAmount && _entity.hasAnimator && _entity.animator.instance != null && _entity.hasAttached && _entity.attached.entity != null && _entity.attached.entity.isActive)
			{
				MoreLessTileData data = Singleton<DataManagerImpl>.instance.GetTileData(_entity.tile.id).ToMoreLessTileData();

				if (data != null)
				{
					_entity.animator.instance.Activate(true);

					// A positive amount picks startMoreTrigger; zero or a negative amount picks
					// startLessTrigger.
					_entity.animator.instance.SetTrigger(_entity.amount.value > 0 ? data.startMoreTrigger : data.startLessTrigger);
				}
			}
		}

		#endregion
	}
}
