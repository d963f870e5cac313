/*
 * Turns Level rows into LevelData. Convert copies the row's own columns, and AddExtraData then
 * resolves each recipe key on the row through the BSM DataManager. GetById, GetValues and GetIds
 * read the LevelTable, and each returns null when no gameDB is set.
 */
using System.Collections.Generic;

namespace TelleFen
{
    /// <summary>
    /// Levels list their recipes, which come from the meta controllers; so level data is never cached
    /// and is read after those controllers exist.
    /// </summary>
    public class LevelDataController : DataController<LevelData, ZalvaNex.Level>
    {
        public override void Init(ZalvaNex.GameDB gameDB, bool cacheData = true)
        {
            // The caller's cacheData is ignored; false is always passed on to the base Init.
            base.Init(gameDB, false);
        }

        public override LevelData Convert(ZalvaNex.Level dbData)
        {
            LevelData data = null;
            if (dbData != null)
            {
                // recipesList is still empty at this point; AddExtraData fills it.
                data = new LevelData();
                data.id = dbData.Name;
                data.resourcePath = dbData.resourcePathVal;
                data.gameName = dbData.gameNameVal;
                data.gameMode = dbData.gameModeVal;
                data.tileCollectorType = dbData.tileCollectorTypeVal;
            }
            return data;
        }

        public override ZalvaNex.Level GetById(string id)
        {
            ZalvaNex.Level row = null;
            if (gameDB != null)
            {
                gameDB.LevelTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<LevelData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.LevelTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.LevelTable.GetRows()) : null;
        }

        protected override void AddExtraData(LevelData data)
        {
            // The row is looked up again by the record's id, so a record whose id has no row gets
            // no recipes.
            ZalvaNex.Level row = GetById(data.id);
            if (row != null)
            {
                foreach (string recipeId in row.recipesListKeyVal)
                {
                    Priravex.BSM.RecipeData recipe = Priravex.BSM.DataManager.instance.GetRecipeData(recipeId);
                    // Unknown recipe ids are dropped, so the list can be shorter than the row's
                    // key list. A key listed twice adds the recipe twice.
                    if (recipe != null)
                    {
                        data.recipesList.Add(recipe);
                    }
                }
            }
        }
    }
}
