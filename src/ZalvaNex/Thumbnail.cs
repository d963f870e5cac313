//----------------------------------------
// This is an auto-generated file.  
// DO NOT MODIFY BY HAND
// Table: Thumbnail
//----------------------------------------

using System;
using System.CodeDom;
using GameDBLibrary;
using Newtonsoft.Json.Linq;

namespace ZalvaNex
{
    public class Thumbnail : RowBase
    {
        private GameDB m_gameDB;

        public Thumbnail(string key, GameDB gameDB)
            : base(key)
        {
            m_gameDB = gameDB;
        }

        /// <summary>
        /// Convert.ChangeType passes a null stored value through as null, so an unset atlas field
        /// yields null here.
        /// </summary>
        public string atlasKeyVal { get { return (string) Convert.ChangeType(GetValue(ThumbnailSchema.Fieldatlas), typeof (string)); } }
		/// <summary>
		/// A null key gives null. Any other key goes to GetByKey on the shared GameDB, which does
		/// not check that the row exists.
		/// </summary>
		public ThumbnailAtlas atlasVal { get { return atlasKeyVal != null ? m_gameDB.ThumbnailAtlasTable.GetByKey(atlasKeyVal) : null; } }

    }
}
