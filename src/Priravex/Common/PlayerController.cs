using UnityEngine;

namespace Priravex.Common
{
	/// <summary>
	/// Base player component; events are bound while enabled and UpdateActions runs every frame
	/// with the frame delta.
	/// </summary>
	public abstract class PlayerController<T> : MonoBehaviour where T : Priravex.BSM.PlayerData
	{
		#region Properties

		public PlayerControllerId Id;
		public T PlayerData;

		public bool IsInitialized { get; protected set; }
		public bool IsAlive { get; protected set; }

		#endregion

		#region Methods

		#region IIMonoBehaviour implementation

		public virtual void Init(bool forceInit = false)
		{
			if (!IsInitialized || forceInit)
			{
				IsInitialized = true;
				InitActions(forceInit);
			}
		}

		#endregion

		protected virtual void OnEnable()
		{
			BindEvents();
		}

		protected virtual void OnDisable()
		{
			UnBindEvents();
		}

		protected virtual void Update()
		{
			UpdateActions(Time.deltaTime);
		}

		/// <summary>
		/// IsAlive is set before LoadPlayerData so subclasses see a live player while loading.
		/// </summary>
		protected virtual void InitActions(bool forceInit)
		{
			IsAlive = true;
			LoadPlayerData();
		}

		protected abstract void BindEvents();
		protected abstract void UnBindEvents();

		protected abstract void LoadPlayerData();

		protected abstract void UpdateActions(float deltaTime);

		#endregion
	}
}
