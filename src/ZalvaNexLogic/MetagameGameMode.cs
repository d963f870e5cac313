/*
 * Row class for MetagameGameMode: exposes InitializationTurn as a key string and as a Turn, and
 * turns as a list of keys and a list of Turns. Each read resolves them again through the owning
 * GameDB's TurnTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;


namespace ZalvaNexLogic
{
    public class MetagameGameMode : RowBase
    {
        #region internal

		GameDB m_gameDB;        
        
        #endregion

        #region external

        public string InitializationTurnKeyVal
        {
            get {
                return (string)Convert.ChangeType(this.GetValue(MetagameGameModeSchema.FieldInitializationTurn), typeof(string));
            }
        }

        public Turn InitializationTurnVal
        {
            get
            {
                return InitializationTurnKeyVal != null ? m_gameDB.TurnTable.GetByKey(InitializationTurnKeyVal) : null;
            }
        }
        public List<string> turnsKeyVal
        {
            get {
                // As in GameplayGameMode, the stored value must be a List<object>; otherwise the
                // as-cast gives null and Select throws.
                return (this.GetValue(MetagameGameModeSchema.Fieldturns) as List<System.Object>).Select(objVal => (string)Convert.ChangeType(objVal, typeof(string))).ToList();
            }
        }

        public List<Turn> turnsVal
        {
            get
            {
                return turnsKeyVal.Select(key => { return key != null ? m_gameDB.TurnTable.GetByKey(key) : null; }).ToList();
            }
        }

        public MetagameGameMode(string key, GameDB gameDB) : base(key)
        {
			m_gameDB = gameDB;
        }
       
        #endregion
    }
}
