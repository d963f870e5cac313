namespace Priravex.Common.UI
{
	/// <summary>
	/// Static access point for PopUpManagerImpl through the Singleton base.
	/// </summary>
	public class PopUpManager : Singleton<PopUpManagerImpl>
	{
	}
}
