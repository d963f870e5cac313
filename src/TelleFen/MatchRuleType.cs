/*
 * Match rule kinds: Island is zero and the default, and Special is one.
 */
namespace TelleFen
{
    public enum MatchRuleType {Island,            Special }
}
