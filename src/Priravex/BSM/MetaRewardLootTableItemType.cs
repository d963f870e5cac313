/*
 * Kinds of loot table item; Currency is zero, so it is the default kind.
 */
namespace Priravex.BSM
{
    public enum MetaRewardLootTableItemType
    {
        Currency,
        PowerUp,
        Booster,
        Extra
    }
}
