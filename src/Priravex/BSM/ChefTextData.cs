/*
 * Defines chef text entries, each a list of texts paired with a level id, and the controller that
 * turns rows of the game DB's ChefTexts table into them. ShowChefTextPhaseLogicSystem later
 * compares each entry's minLevel with the player's current level id to pick one to show.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Entitas;
using ZalvaNex;
using TelleFen;
using Priravex.Common.Data;

namespace Priravex.BSM {
   [Serializable]
   public class ChefTextData : DBData, IEnumeration, ICloneable {
      public List<string> texts;
      public string minLevel;

      public ChefTextData() {
         this.texts = new List<string>();
         this.minLevel = string.Empty;
      }

      /// <summary>
      /// Copies into a new list, so adding to or removing from the clone's texts leaves this
      /// instance's list unchanged; an empty id or minLevel keeps the new object's default instead.
      /// </summary>
      public object Clone() {
         ChefTextData data = new ChefTextData();
         data.id = !string.IsNullOrEmpty(this.id) ? (string)this.id.Clone() : data.id;
         data.texts = new List<string>();
         if (this.texts != null && this.texts.Count > 0) {
            data.texts.AddRange(this.texts);
         }
         data.minLevel = !string.IsNullOrEmpty(this.minLevel) ? (string)this.minLevel.Clone() : data.minLevel;
         return data;
      }

      public string[] getItemIds() {
         return Editor.EditorHelper.getTipIds();
      }
   }

   public class ChefTextDataController : DataController<ChefTextData, global::ZalvaNex.ChefTexts> {
      /// <summary>
      /// A null row gives null rather than an empty ChefTextData.
      /// </summary>
      public override ChefTextData Convert(global::ZalvaNex.ChefTexts dbData) {
         ChefTextData data = null;

         if (dbData != null) {
            data = new ChefTextData();
            data.id = dbData.Name;
            data.texts = dbData.TextsVal;
            data.minLevel = dbData.Name;
         }

         return data;
      }

      /// <summary>
      /// Returns null when no game DB is set, and otherwise whatever TryGetByKey writes out for the
      /// key.
      /// </summary>
      public override global::ZalvaNex.ChefTexts GetById(string id) {
         global::ZalvaNex.ChefTexts dbData = null;
         if (this.gameDB != null) {
            this.gameDB.ChefTextsTable.TryGetByKey(id, out dbData);
         }
         return dbData;
      }

      public override List<ChefTextData> GetValues() {
         return this.gameDB != null ?
            GetValues(this.gameDB.ChefTextsTable.GetRows()) :
            null;
      }

      public override List<string> GetIds() {
         return this.gameDB != null ?
            GetDBIds(this.gameDB.ChefTextsTable.GetRows()) :
            null;
      }

      protected override void AddExtraData(ChefTextData data) {
      }
   }
}
