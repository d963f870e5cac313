/*
 * Thirteen rarities: five grades valued zero to four, then Chest1S to Chest8S valued five to
 * twelve.
 */
namespace Priravex.BSM
{
    public enum RewardRarity {       
        Wood,
        Silver,
        Gold,
        Platinum,
        Diamond,
        Chest1S,
        Chest2S,
        Chest3S,
        Chest4S,
        Chest5S,
        Chest6S,
        Chest7S,
        Chest8S,
    }
}
