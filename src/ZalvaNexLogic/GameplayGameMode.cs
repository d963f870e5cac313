/*
 * Row class for GameplayGameMode: each turn field is exposed twice, once as the raw key string and
 * once as the Turn row found through the owning GameDB's TurnTable. Nothing is cached, so every
 * read calls GetValue again and repeats the Turn lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;


namespace ZalvaNexLogic
{
    public class GameplayGameMode : RowBase
    {
        #region internal

		GameDB m_gameDB;        
        
        #endregion

        #region external

        public string changeBoardTurnKeyVal
        {
            get {
                // Convert.ChangeType returns null for a null value with a string target, so an
                // unset field yields a null key. The Turn property then returns null instead of
                // looking it up.
                return (string)Convert.ChangeType(this.GetValue(GameplayGameModeSchema.FieldchangeBoardTurn), typeof(string));
            }
        }

        public Turn changeBoardTurnVal
        {
            get
            {
                return changeBoardTurnKeyVal != null ? m_gameDB.TurnTable.GetByKey(changeBoardTurnKeyVal) : null;
            }
        }
        public string loseTurnKeyVal
        {
            get {
                return (string)Convert.ChangeType(this.GetValue(GameplayGameModeSchema.FieldloseTurn), typeof(string));
            }
        }

        public Turn loseTurnVal
        {
            get
            {
                return loseTurnKeyVal != null ? m_gameDB.TurnTable.GetByKey(loseTurnKeyVal) : null;
            }
        }
        public List<string> turnsKeyVal
        {
            get {
                // The stored value must be a List<object>. Any other value, including null, makes
                // the as-cast give null, and Select then throws ArgumentNullException.
                return (this.GetValue(GameplayGameModeSchema.Fieldturns) as List<System.Object>).Select(objVal => (string)Convert.ChangeType(objVal, typeof(string))).ToList();
            }
        }

        public List<Turn> turnsVal
        {
            get
            {
                // Positions are kept: a null key maps to a null Turn, so keys ["a", null] give
                // [the Turn keyed "a", null].
                return turnsKeyVal.Select(key => { return key != null ? m_gameDB.TurnTable.GetByKey(key) : null; }).ToList();
            }
        }
        public string winTurnKeyVal
        {
            get {
                return (string)Convert.ChangeType(this.GetValue(GameplayGameModeSchema.FieldwinTurn), typeof(string));
            }
        }

        public Turn winTurnVal
        {
            get
            {
                return winTurnKeyVal != null ? m_gameDB.TurnTable.GetByKey(winTurnKeyVal) : null;
            }
        }

        public GameplayGameMode(string key, GameDB gameDB) : base(key)
        {
			m_gameDB = gameDB;
        }
       
        #endregion
    }
}
