using Priravex.BSM;

namespace Priravex.Common
{
	/// <summary>
	/// Base manager that loads its Player data on init; saving is left to subclasses.
	/// </summary>
	public abstract class PlayerManager<T> : Manager where T : PlayerData
	{
		#region Properties

		public T Player;

		#endregion

		#region Methods

		protected override void InitActions(bool forceInit)
		{
			LoadPlayerData();
		}

		protected abstract void LoadPlayerData();
		public abstract void SavePlayerData();

		#endregion
	}
}
