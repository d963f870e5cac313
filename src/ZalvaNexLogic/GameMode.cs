/*
 * Row class for the GameMode table; it declares no fields and keeps only its key and the owning
 * GameDB.
 */
using GameDBLibrary;
using UnityEngine;


namespace ZalvaNexLogic
{
    public class GameMode : RowBase
    {
        #region internal

		GameDB m_gameDB;        
        
        #endregion

        #region external

        public GameMode(string key, GameDB gameDB) : base(key)
        {
			m_gameDB = gameDB;
        }
       
        #endregion
    }
}
