using Priravex.Common;

namespace Priravex.BSM
{
	/// <summary>
	/// Home scene manager of the place item skins; skins change through ItemManagerImpl, so there is
	/// nothing to hold here.
	/// </summary>
	public class SkinManagerImpl : Manager
	{
	}
}
