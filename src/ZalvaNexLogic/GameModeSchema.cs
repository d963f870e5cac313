/*
 * Names the GameMode table and its row keys. GameplayGameModeTable refers to this table by the
 * same "GameMode" string, and the Gameplay and Metagame schemas reuse these keys.
 */
using GameDBLibrary;
using UnityEngine;


namespace ZalvaNexLogic
{
    public static class GameModeSchema
    {
        public static string TableName = @"GameMode";
        public static string KeyGameplayDefault = @"GameplayDefault";
        public static string KeyGameplayEvent = @"GameplayEvent";
        public static string KeyGameplayInfinite = @"GameplayInfinite";
        public static string KeyGameplaySaga = @"GameplaySaga";
        public static string KeyMetaGameDefault = @"MetaGameDefault";
        public static string KeyMultiBoard = @"MultiBoard";
    }
}
