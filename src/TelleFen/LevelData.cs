using System;
using System.Collections.Generic;
using Priravex.BSM;

namespace TelleFen
{
    /// <summary>
    /// A Level row: where its JSON file is (resourcePath), its game mode and its recipes.
    /// </summary>
    [Serializable]
    public class LevelData : Priravex.Common.Data.DBDataResource
    {
        public string gameName;
        public string gameMode;
        public List<RecipeData> recipesList = new List<RecipeData>();
        public TileCollectorType tileCollectorType;
    }
}
