//----------------------------------------
// This is an auto-generated file.  
// DO NOT MODIFY BY HAND
// Table: ThumbnailAtlas
//----------------------------------------

using System;
using System.CodeDom;
using GameDBLibrary;
using Newtonsoft.Json.Linq;

namespace ZalvaNex
{
    public class ThumbnailAtlas : RowBase
    {
        private GameDB m_gameDB;

        public ThumbnailAtlas(string key, GameDB gameDB)
            : base(key)
        {
            m_gameDB = gameDB;
        }

        /// <summary>
        /// A null stored value makes Convert.ChangeType throw InvalidCastException because bool is
        /// a value type; other values convert through IConvertible, so a string such as "true" also
        /// works.
        /// </summary>
        public bool isPersistentVal { get { return (bool) Convert.ChangeType(GetValue(ThumbnailAtlasSchema.FieldisPersistent), typeof (bool)); } }
        /// <summary>
        /// Null passes through as null.
        /// </summary>
        public string pathVal { get { return (string) Convert.ChangeType(GetValue(ThumbnailAtlasSchema.Fieldpath), typeof (string)); } }


        
    }
}
