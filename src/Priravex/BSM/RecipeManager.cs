namespace Priravex.BSM
{
    /// <summary>
    /// Static access point for RecipeManagerImpl through the Singleton base.
    /// </summary>
    public class RecipeManager : Singleton<RecipeManagerImpl>
    {
    }
}
