/*
 * Names the GameplayGameMode table, its four turn fields and its row keys; the keys are those of
 * GameModeSchema except MetaGameDefault, which MetagameGameModeSchema lists instead.
 */
using GameDBLibrary;


namespace ZalvaNexLogic
{
    public static class GameplayGameModeSchema
    {
        public static string TableName = @"GameplayGameMode";
        public static string FieldchangeBoardTurn = @"changeBoardTurn";
        public static string FieldloseTurn = @"loseTurn";
        public static string Fieldturns = @"turns";
        public static string FieldwinTurn = @"winTurn";
        public static string KeyGameplayDefault = @"GameplayDefault";
        public static string KeyGameplayEvent = @"GameplayEvent";
        public static string KeyGameplayInfinite = @"GameplayInfinite";
        public static string KeyGameplaySaga = @"GameplaySaga";
        public static string KeyMultiBoard = @"MultiBoard";
    }
}
