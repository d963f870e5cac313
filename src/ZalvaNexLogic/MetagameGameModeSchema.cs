/*
 * Names the MetagameGameMode table, its two fields and its single row key, MetaGameDefault, which
 * GameModeSchema also lists.
 */
using GameDBLibrary;

namespace ZalvaNexLogic
{
    public static class MetagameGameModeSchema
    {
        public static string TableName = @"MetagameGameMode";
        public static string FieldInitializationTurn = @"InitializationTurn";
        public static string Fieldturns = @"turns";
        public static string KeyMetaGameDefault = @"MetaGameDefault";
    }
}
