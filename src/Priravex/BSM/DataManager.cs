namespace Priravex.BSM
{
    public class DataManager : Singleton<DataManagerImpl>
    {
        public DataManager()
        {
        }
    }
}
