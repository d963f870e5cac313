/*
 * Reads achievement rows from the game database table and maps each one into an AchievementsData
 * record. The list reads pass the table rows to the inherited GetValues and GetDBIds helpers.
 * Every read returns null instead of failing when gameDB is not set.
 */
namespace Priravex.BSM
{
    using ZalvaNex;
    using System.Collections.Generic;

    public class AchievementsDataController : DataController<AchievementsData, Achievements>
    {
        public override AchievementsData Convert(Achievements dbData)
        {
            // A null row gives a null result. Otherwise tokenInfo is always set, even when the row
            // has no token info.
            AchievementsData entityData = null;

            if (dbData != null)
            {
                entityData = new AchievementsData();
                entityData.id = dbData.Name;
                entityData.categoryId = dbData.categoryKeyVal;
                entityData.incremental = dbData.incremententalVal;
                entityData.storeId = dbData.storeIdVal;

                MissionTokensData tokenInfo = new MissionTokensData();
                if(dbData.tokenInfoVal != null)
                {
                    tokenInfo.amount = dbData.tokenInfoVal.amountVal;
                    tokenInfo.type = dbData.tokenInfoVal.typeKeyVal;

                    // info is created only when token info exists. If the row's info is missing,
                    // the tile color and type keep their defaults.
                    tokenInfo.info = new MissionTokenInfoData();

                    if (dbData.tokenInfoVal.infoVal != null)
                    {
                        tokenInfo.info.tileColor = dbData.tokenInfoVal.infoVal.tileColorVal;
                        tokenInfo.info.tileType = dbData.tokenInfoVal.infoVal.tileTypeVal;
                    }
                }
                entityData.tokenInfo = tokenInfo;
            }

            return entityData;
        }

        public override Achievements GetById(string id)
        {
            Achievements dbData = null;

            // Without a database dbData stays null, so callers must handle a null row.
            if (gameDB != null)
            {
                gameDB.AchievementsTable.TryGetByKey(id, out dbData);
            }

            return dbData;
        }

        public override List<AchievementsData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.AchievementsTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.AchievementsTable.GetRows()) : null;
        }

        protected override void AddExtraData(AchievementsData data)
        {
        }
    }
}
