/*
 * Saga UI screens: MetaPlaces at zero, then MetaRecipes and MetaMap.
 */
namespace Priravex.Common.UI {
    public enum SagaScreen
    {
        MetaPlaces,
        MetaRecipes,
        MetaMap
    }
}
