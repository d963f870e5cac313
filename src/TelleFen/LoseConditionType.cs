/*
 * Lose condition kinds; Moves is the only member, valued zero.
 */
namespace TelleFen
{
    public enum LoseConditionType { Moves }
}
