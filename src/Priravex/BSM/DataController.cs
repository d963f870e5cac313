using GameDBLibrary;

namespace Priravex.BSM
{
	public abstract class DataController<T, K> : TelleFen.DataController<T, K> where T : class, new () where K : RowBase
	{
		protected DataController()
        {

        }
	}
}
