using Priravex.Common;
using UnityEngine;

namespace Priravex.BSM
{
	/// <summary>
	/// Base of the player checkers that PlayerManagerImpl adds: each keeps the current player's data
	/// (taken on the first tick, then from every data change) and refreshes its timers once a second
	/// while active and UseTimer is set.
	/// </summary>
	public abstract class PlayerCheckerController : Controller
	{
		public bool UseTimer;

		protected PlayerData _data;

		protected float _elapsed;

		public void Activate()
		{
			Activate(true);
		}

		protected override void ActivateActions(bool activate)
		{
			base.ActivateActions(activate);
			if (activate)
			{
				Refresh();
			}
		}

		protected virtual void Update()
		{
			if (!UseTimer || !IsActivated)
			{
				return;
			}
			_elapsed += Time.deltaTime;
			if (_elapsed >= 1f)
			{
				_elapsed = 0f;
				if (_data == null)
				{
					_data = PlayerManagerImpl.instance.GetCurrentPlayerData();
				}
				Refresh();
			}
		}

		public virtual void Refresh()
		{
		}

		protected override void BindEvents()
		{
			base.BindEvents();
			PlayerManagerImpl.OnPlayerDataChanged += HandleOnPlayerDataChanged;
		}

		protected override void UnBindEvents()
		{
			PlayerManagerImpl.OnPlayerDataChanged -= HandleOnPlayerDataChanged;
			base.UnBindEvents();
		}

		protected virtual void HandleOnPlayerDataChanged(PlayerData playerData, bool syncRemote)
		{
			_data = playerData;
			Refresh();
		}
	}
}
