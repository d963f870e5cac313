/*
 * Typed schema, row and table wrappers over GameDBLibrary for product data, one group per table.
 * Each schema class holds a table's name, the names of its fields and a set of row-key strings.
 * Each table class passes the name and a key type to TableBase, fills m_fields in its constructor,
 * and offers lookups that cast the untyped rows in m_data to the row class. Row classes read raw
 * values through GetValue, convert them with Convert.ChangeType, and follow reference fields
 * through the GameDB they were built with, as ProductContinue does for its tier. The typed lookups
 * only work if the rowFactory given to a table creates rows of that table's row class.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameDBLibrary;
using System.Linq;

namespace ZalvaNex {

// ProductContent

public static class ProductContentSchema
{
    /// <summary>
    /// Table name passed to TableBase by ProductContentTable; it must equal the name the data uses
    /// for this table, because the table is identified by this string.
    /// </summary>
    public static string TableName = "ProductContent";

    /// <summary>
    /// Field-name strings: they are the dictionary keys in m_fields and the names a row would pass
    /// to GetValue, so renaming one here changes which column is read.
    /// </summary>
    public static string Fieldamount = "amount";
    public static string FieldpackId = "packId";
    public static string FieldproductId = "productId";

    /// <summary>
    /// Row-key strings for ProductContent rows, usable as the key argument of GetByKey or
    /// TryGetByKey in place of literals; none of the shown code reads them, so changing one only
    /// affects callers that look rows up with it.
    /// </summary>
    public static string Keypcpc_continue01_01 = "pcpc_continue01_01";
    public static string Keypcpc_continue02_01 = "pcpc_continue02_01";
    public static string Keypcpc_continue03_01 = "pcpc_continue03_01";
    public static string Keypcpc_continue04_01 = "pcpc_continue04_01";
    public static string Keypcpc_eventcontinue_01 = "pcpc_eventcontinue_01";
    public static string Keypcpp_1hLives = "pcpp_1hLives";
    public static string Keypcpp_24hLives = "pcpp_24hLives";
    public static string Keypcpp_2hLives = "pcpp_2hLives";
    public static string Keypcpp_30minLives = "pcpp_30minLives";
    public static string Keypcpp_3lives = "pcpp_3lives";
    public static string Keypcpp_5lives = "pcpp_5lives";
    public static string Keypcpp_6hLives = "pcpp_6hLives";
    public static string Keypcpp_aip_coins2 = "pcpp_aip_coins2";
    public static string Keypcpp_aip_coins3 = "pcpp_aip_coins3";
    public static string Keypcpp_aip_coins4 = "pcpp_aip_coins4";
    public static string Keypcpp_aip_coins5 = "pcpp_aip_coins5";
    public static string Keypcpp_aip_coins6 = "pcpp_aip_coins6";
    public static string Keypcpp_boosterBomb = "pcpp_boosterBomb";
    public static string Keypcpp_boosterButterfly = "pcpp_boosterButterfly";
    public static string Keypcpp_boosterMoves = "pcpp_boosterMoves";
    public static string Keypcpp_explosivePowerUp = "pcpp_explosivePowerUp";
    public static string Keypcpp_horizontalPowerUp = "pcpp_horizontalPowerUp";
    public static string Keypcpp_iap_coins1 = "pcpp_iap_coins1";
    public static string Keypcpp_iap_initialPack_01 = "pcpp_iap_initialPack_01";
    public static string Keypcpp_iap_initialPack_02 = "pcpp_iap_initialPack_02";
    public static string Keypcpp_iap_initialPack_03 = "pcpp_iap_initialPack_03";
    public static string Keypcpp_iap_initialPack_04 = "pcpp_iap_initialPack_04";
    public static string Keypcpp_iap_specialPack_01 = "pcpp_iap_specialPack_01";
    public static string Keypcpp_iap_specialPack_02 = "pcpp_iap_specialPack_02";
    public static string Keypcpp_iap_specialPack_03 = "pcpp_iap_specialPack_03";
    public static string Keypcpp_iap_specialPack_04 = "pcpp_iap_specialPack_04";
    public static string Keypcpp_iap_specialPack_05 = "pcpp_iap_specialPack_05";
    public static string Keypcpp_iap_specialPack_06 = "pcpp_iap_specialPack_06";
    public static string Keypcpp_iap_specialPack_07 = "pcpp_iap_specialPack_07";
    public static string Keypcpp_iap_startedPack_01 = "pcpp_iap_startedPack_01";
    public static string Keypcpp_iap_startedPack_02 = "pcpp_iap_startedPack_02";
    public static string Keypcpp_live = "pcpp_live";
    public static string Keypcpp_verticalPowerUp = "pcpp_verticalPowerUp";
    public static string Keypcpr_chestLevel01_01 = "pcpr_chestLevel01_01";
    public static string Keypcpr_chestLevel01_02 = "pcpr_chestLevel01_02";
    public static string Keypcpr_chestLevel02_01 = "pcpr_chestLevel02_01";
    public static string Keypcpr_chestLevel03_01 = "pcpr_chestLevel03_01";
    public static string Keypcpr_chestLevel03_02 = "pcpr_chestLevel03_02";
    public static string Keypcpr_chestLevel04_01 = "pcpr_chestLevel04_01";
    public static string Keypcpr_chestLevel04_02 = "pcpr_chestLevel04_02";
    public static string Keypcpr_chestLevel05_01 = "pcpr_chestLevel05_01";
    public static string Keypcpr_chestLevel05_02 = "pcpr_chestLevel05_02";
    public static string Keypcpr_chestLevel06_01 = "pcpr_chestLevel06_01";
    public static string Keypcpr_chestLevel06_02 = "pcpr_chestLevel06_02";
    public static string Keypcpr_chestStar01_01 = "pcpr_chestStar01_01";
    public static string Keypcpr_chestStar01_02 = "pcpr_chestStar01_02";
    public static string Keypcpr_chestStar01_03 = "pcpr_chestStar01_03";
    public static string Keypcpr_chestStar02_01 = "pcpr_chestStar02_01";
    public static string Keypcpr_chestStar02_02 = "pcpr_chestStar02_02";
    public static string Keypcpr_chestStar03_01 = "pcpr_chestStar03_01";
    public static string Keypcpr_chestStar03_02 = "pcpr_chestStar03_02";
    public static string Keypcpr_chestStar04_01 = "pcpr_chestStar04_01";
    public static string Keypcpr_chestStar04_02 = "pcpr_chestStar04_02";
    public static string Keypcpr_chestStar05_01 = "pcpr_chestStar05_01";
    public static string Keypcpr_chestStar05_02 = "pcpr_chestStar05_02";
    public static string Keypcpr_chestStar06_01 = "pcpr_chestStar06_01";
    public static string Keypcpr_chestStar06_02 = "pcpr_chestStar06_02";
    public static string Keypcpr_chestStar07_01 = "pcpr_chestStar07_01";
    public static string Keypcpr_chestStar07_02 = "pcpr_chestStar07_02";
    public static string Keypcpr_chestStar08_01 = "pcpr_chestStar08_01";
    public static string Keypcpr_chestStar08_02 = "pcpr_chestStar08_02";
    public static string Keypcpr_chestStar09_01 = "pcpr_chestStar09_01";
    public static string Keypcpr_chestStar09_02 = "pcpr_chestStar09_02";
    public static string Keypcpr_eventdefault_01 = "pcpr_eventdefault_01";
    public static string Keypcpr_facebook_01 = "pcpr_facebook_01";
    public static string Keypcpr_missionbutterfly1_01 = "pcpr_missionbutterfly1_01";
    public static string Keypcpr_missionbutterfly3_02 = "pcpr_missionbutterfly3_02";
    public static string Keypcpr_missionCoin1_01 = "pcpr_missionCoin1_01";
    public static string Keypcpr_missionCoin2_01 = "pcpr_missionCoin2_01";
    public static string Keypcpr_missionCoin3_01 = "pcpr_missionCoin3_01";
    public static string Keypcpr_missionexplosive1_01 = "pcpr_missionexplosive1_01";
    public static string Keypcpr_missionexplosive2_01 = "pcpr_missionexplosive2_01";
    public static string Keypcpr_missionexplosive2_02 = "pcpr_missionexplosive2_02";
    public static string Keypcpr_missionexplosive3_01 = "pcpr_missionexplosive3_01";
    public static string Keypcpr_missionexplosive3_02 = "pcpr_missionexplosive3_02";
    public static string Keypcpr_missionexplosive3_03 = "pcpr_missionexplosive3_03";
    public static string Keypcpr_missionexplosive4_01 = "pcpr_missionexplosive4_01";
    public static string Keypcpr_missionexplosive4_02 = "pcpr_missionexplosive4_02";
    public static string Keypcpr_missionexplosive5_01 = "pcpr_missionexplosive5_01";
    public static string Keypcpr_missionexplosive5_02 = "pcpr_missionexplosive5_02";
    public static string Keypcpr_missionexplosive5_03 = "pcpr_missionexplosive5_03";
    public static string Keypcpr_missionlives1_01 = "pcpr_missionlives1_01";
    public static string Keypcpr_missionlives2_01 = "pcpr_missionlives2_01";
    public static string Keypcpr_missionlives2_02 = "pcpr_missionlives2_02";
    public static string Keypcpr_missionlives2_03 = "pcpr_missionlives2_03";
    public static string Keypcpr_missionlives3_01 = "pcpr_missionlives3_01";
    public static string Keypcpr_missionlives3_02 = "pcpr_missionlives3_02";
    public static string Keypcpr_missionlives3_03 = "pcpr_missionlives3_03";
    public static string Keypcpr_rateApp_01 = "pcpr_rateApp_01";
    public static string Keypcpr_recipe_bullabesa_01 = "pcpr_recipe_bullabesa_01";
    public static string Keypcpr_recipe_bullabesa_02 = "pcpr_recipe_bullabesa_02";
    public static string Keypcpr_recipe_caldo_01 = "pcpr_recipe_caldo_01";
    public static string Keypcpr_recipe_caldo_02 = "pcpr_recipe_caldo_02";
    public static string Keypcpr_recipe_caldo_03 = "pcpr_recipe_caldo_03";
    public static string Keypcpr_recipe_caldo_04 = "pcpr_recipe_caldo_04";
    public static string Keypcpr_recipe_cerdoagri_01 = "pcpr_recipe_cerdoagri_01";
    public static string Keypcpr_recipe_cerdoagri_02 = "pcpr_recipe_cerdoagri_02";
    public static string Keypcpr_recipe_charsiu_01 = "pcpr_recipe_charsiu_01";
    public static string Keypcpr_recipe_charsiu_02 = "pcpr_recipe_charsiu_02";
    public static string Keypcpr_recipe_charsiu_03 = "pcpr_recipe_charsiu_03";
    public static string Keypcpr_recipe_chopsuey_01 = "pcpr_recipe_chopsuey_01";
    public static string Keypcpr_recipe_chopsuey_02 = "pcpr_recipe_chopsuey_02";
    public static string Keypcpr_recipe_chopsuey_03 = "pcpr_recipe_chopsuey_03";
    public static string Keypcpr_recipe_empanada_01 = "pcpr_recipe_empanada_01";
    public static string Keypcpr_recipe_empanada_02 = "pcpr_recipe_empanada_02";
    public static string Keypcpr_recipe_empanada_03 = "pcpr_recipe_empanada_03";
    public static string Keypcpr_recipe_empanada_04 = "pcpr_recipe_empanada_04";
    public static string Keypcpr_recipe_frijoles_01 = "pcpr_recipe_frijoles_01";
    public static string Keypcpr_recipe_frijoles_02 = "pcpr_recipe_frijoles_02";
    public static string Keypcpr_recipe_frijoles_03 = "pcpr_recipe_frijoles_03";
    public static string Keypcpr_recipe_gazpacho_01 = "pcpr_recipe_gazpacho_01";
    public static string Keypcpr_recipe_gazpacho_02 = "pcpr_recipe_gazpacho_02";
    public static string Keypcpr_recipe_gazpacho_03 = "pcpr_recipe_gazpacho_03";
    public static string Keypcpr_recipe_gazpacho_04 = "pcpr_recipe_gazpacho_04";
    public static string Keypcpr_recipe_gazpacho_05 = "pcpr_recipe_gazpacho_05";
    public static string Keypcpr_recipe_icecream_01 = "pcpr_recipe_icecream_01";
    public static string Keypcpr_recipe_icecream_02 = "pcpr_recipe_icecream_02";
    public static string Keypcpr_recipe_icecream_03 = "pcpr_recipe_icecream_03";
    public static string Keypcpr_recipe_icecream_04 = "pcpr_recipe_icecream_04";
    public static string Keypcpr_recipe_icecream_05 = "pcpr_recipe_icecream_05";
    public static string Keypcpr_recipe_macaron_01 = "pcpr_recipe_macaron_01";
    public static string Keypcpr_recipe_macaron_02 = "pcpr_recipe_macaron_02";
    public static string Keypcpr_recipe_macaron_03 = "pcpr_recipe_macaron_03";
    public static string Keypcpr_recipe_macaron_04 = "pcpr_recipe_macaron_04";
    public static string Keypcpr_recipe_magret_01 = "pcpr_recipe_magret_01";
    public static string Keypcpr_recipe_magret_02 = "pcpr_recipe_magret_02";
    public static string Keypcpr_recipe_magret_03 = "pcpr_recipe_magret_03";
    public static string Keypcpr_recipe_magret_04 = "pcpr_recipe_magret_04";
    public static string Keypcpr_recipe_mochi_01 = "pcpr_recipe_mochi_01";
    public static string Keypcpr_recipe_mochi_02 = "pcpr_recipe_mochi_02";
    public static string Keypcpr_recipe_okonomiyaki_01 = "pcpr_recipe_okonomiyaki_01";
    public static string Keypcpr_recipe_okonomiyaki_02 = "pcpr_recipe_okonomiyaki_02";
    public static string Keypcpr_recipe_paella_01 = "pcpr_recipe_paella_01";
    public static string Keypcpr_recipe_paella_02 = "pcpr_recipe_paella_02";
    public static string Keypcpr_recipe_pan_01 = "pcpr_recipe_pan_01";
    public static string Keypcpr_recipe_pan_02 = "pcpr_recipe_pan_02";
    public static string Keypcpr_recipe_pate_01 = "pcpr_recipe_pate_01";
    public static string Keypcpr_recipe_pate_02 = "pcpr_recipe_pate_02";
    public static string Keypcpr_recipe_pate_03 = "pcpr_recipe_pate_03";
    public static string Keypcpr_recipe_pizza_01 = "pcpr_recipe_pizza_01";
    public static string Keypcpr_recipe_pizza_02 = "pcpr_recipe_pizza_02";
    public static string Keypcpr_recipe_quiche_01 = "pcpr_recipe_quiche_01";
    public static string Keypcpr_recipe_quiche_02 = "pcpr_recipe_quiche_02";
    public static string Keypcpr_recipe_quiche_03 = "pcpr_recipe_quiche_03";
    public static string Keypcpr_recipe_ramen_01 = "pcpr_recipe_ramen_01";
    public static string Keypcpr_recipe_ramen_02 = "pcpr_recipe_ramen_02";
    public static string Keypcpr_recipe_ratatouille_01 = "pcpr_recipe_ratatouille_01";
    public static string Keypcpr_recipe_ratatouille_02 = "pcpr_recipe_ratatouille_02";
    public static string Keypcpr_recipe_ratatouille_03 = "pcpr_recipe_ratatouille_03";
    public static string Keypcpr_recipe_rollito_01 = "pcpr_recipe_rollito_01";
    public static string Keypcpr_recipe_rollito_02 = "pcpr_recipe_rollito_02";
    public static string Keypcpr_recipe_rollito_03 = "pcpr_recipe_rollito_03";
    public static string Keypcpr_recipe_rollito_04 = "pcpr_recipe_rollito_04";
    public static string Keypcpr_recipe_sanbeiji_01 = "pcpr_recipe_sanbeiji_01";
    public static string Keypcpr_recipe_sanbeiji_02 = "pcpr_recipe_sanbeiji_02";
    public static string Keypcpr_recipe_sanbeiji_03 = "pcpr_recipe_sanbeiji_03";
    public static string Keypcpr_recipe_sanbeiji_04 = "pcpr_recipe_sanbeiji_04";
    public static string Keypcpr_recipe_sanbeiji_05 = "pcpr_recipe_sanbeiji_05";
    public static string Keypcpr_recipe_sardinas_01 = "pcpr_recipe_sardinas_01";
    public static string Keypcpr_recipe_sardinas_02 = "pcpr_recipe_sardinas_02";
    public static string Keypcpr_recipe_sardinas_03 = "pcpr_recipe_sardinas_03";
    public static string Keypcpr_recipe_sardinas_04 = "pcpr_recipe_sardinas_04";
    public static string Keypcpr_recipe_spaghetti_01 = "pcpr_recipe_spaghetti_01";
    public static string Keypcpr_recipe_spaghetti_02 = "pcpr_recipe_spaghetti_02";
    public static string Keypcpr_recipe_sushi_01 = "pcpr_recipe_sushi_01";
    public static string Keypcpr_recipe_sushi_02 = "pcpr_recipe_sushi_02";
    public static string Keypcpr_recipe_tacos_01 = "pcpr_recipe_tacos_01";
    public static string Keypcpr_recipe_tacos_02 = "pcpr_recipe_tacos_02";
    public static string Keypcpr_recipe_talla_01 = "pcpr_recipe_talla_01";
    public static string Keypcpr_recipe_talla_02 = "pcpr_recipe_talla_02";
    public static string Keypcpr_recipe_talla_03 = "pcpr_recipe_talla_03";
    public static string Keypcpr_recipe_tamal_01 = "pcpr_recipe_tamal_01";
    public static string Keypcpr_recipe_tamal_02 = "pcpr_recipe_tamal_02";
    public static string Keypcpr_recipe_tamal_03 = "pcpr_recipe_tamal_03";
    public static string Keypcpr_recipe_tempura_01 = "pcpr_recipe_tempura_01";
    public static string Keypcpr_recipe_tempura_02 = "pcpr_recipe_tempura_02";
    public static string Keypcpr_recipe_tempura_03 = "pcpr_recipe_tempura_03";
    public static string Keypcpr_recipe_tiramisu_01 = "pcpr_recipe_tiramisu_01";
    public static string Keypcpr_recipe_tiramisu_02 = "pcpr_recipe_tiramisu_02";
    public static string Keypcpr_recipe_torrijas_01 = "pcpr_recipe_torrijas_01";
    public static string Keypcpr_recipe_torrijas_02 = "pcpr_recipe_torrijas_02";
    public static string Keypcpr_recipe_torrijas_03 = "pcpr_recipe_torrijas_03";
    public static string Keypcpr_recipe_torrijas_04 = "pcpr_recipe_torrijas_04";
    public static string Keypcpr_recipe_torrijas_05 = "pcpr_recipe_torrijas_05";
    public static string Keypcpr_recipe_tortilla_01 = "pcpr_recipe_tortilla_01";
    public static string Keypcpr_recipe_tortilla_02 = "pcpr_recipe_tortilla_02";
    public static string Keypcpr_recipe_tortilla_03 = "pcpr_recipe_tortilla_03";
    public static string Keypcpr_recipe_yakitori_01 = "pcpr_recipe_yakitori_01";
    public static string Keypcpr_recipe_yakitori_02 = "pcpr_recipe_yakitori_02";
    public static string Keypcpr_recipe_yakitori_03 = "pcpr_recipe_yakitori_03";
    public static string Keypcpr_recipecompleted01 = "pcpr_recipecompleted01";
    public static string Keypcpvr_continue01 = "pcpvr_continue01";
    public static string Keyvpcpr_missionbutterfly2_01 = "vpcpr_missionbutterfly2_01";
    public static string Keyvpcpr_missionbutterfly2_02 = "vpcpr_missionbutterfly2_02";
    public static string Keyvpcpr_missionbutterfly3_01 = "vpcpr_missionbutterfly3_01";

}

/// <summary>
/// Typed view of the ProductContent table: TableBase keeps the rows in m_data, and this class adds
/// the field definitions and casts rows to ProductContent on lookup.
/// </summary>
public class ProductContentTable : TableBase
{
    /// <summary>
    /// Registers as CustomString-keyed with a null table argument, unlike ProductContinueTable and
    /// ProductHardCoinTable, which pass KeyType.Reference together with a table name.
    /// </summary>
    public ProductContentTable(Func<string, RowBase> rowFactory) : base(ProductContentSchema.TableName, KeyType.CustomString, null, rowFactory)
    {
        // Declares three fields: amount as a Float and packId and productId as references, each
        // given the name of another table ("ProductPack", "Product") as its last argument; the
        // dictionary key and the FieldBase name are the same schema string, so the two cannot
        // drift apart.
        this.m_fields = new Dictionary<string, FieldBase>
        {
            {ProductContentSchema.Fieldamount, new FieldBase(ProductContentSchema.Fieldamount, FieldType.Float, false, null)},
            {ProductContentSchema.FieldpackId, new FieldBase(ProductContentSchema.FieldpackId, FieldType.Reference, false, "ProductPack")},
            {ProductContentSchema.FieldproductId, new FieldBase(ProductContentSchema.FieldproductId, FieldType.Reference, false, "Product")}
        };
    }

    /// <summary>
    /// Return a typed version of the row with the given key
    /// </summary>
    /// <returns>
    /// The  row with key key
    /// </returns>
    public ProductContent GetByKey(string key)
    {
        // Unlike TryGetByKey this does not test ContainsKey first, so an absent key gets whatever
        // m_data's indexer does; a present row of another class comes back as null because of the
        // as cast.
        return this.m_data[key] as ProductContent;
    }

    /// <summary>
    /// Try to get by key.
    /// </summary>
    /// <returns> true if the row with key key is in the table</returns>
    /// <param name="key">Key.</param>
    /// <param name="row">Row.</param>
    public bool TryGetByKey(string key, out ProductContent row)
    {
        // The out parameter must be assigned on every path, so it starts as null and stays null
        // whenever false is returned.
        row = null;
        // Checking first keeps a missing key from reaching the indexer, so the only failure signal
        // is the false return.
        if (m_data.ContainsKey(key))
        {
            row = this.m_data[key] as ProductContent;
            // A key can be present and still yield false: if the stored row is not a
            // ProductContent, as gives null and the method returns false with row null.
            return row != null;    
        }
        // Reached only when the key is absent, for example TryGetByKey("x", out r) on a table
        // without "x" returns false and leaves r null.
        return false;
        
    }

    /// <summary>
    /// Return a dictionary with all the rows in this table. The keys are row names.
    /// </summary>
    /// <returns>
    /// A dictionary, keys are row names.
    /// </returns>
    public System.Collections.Generic.Dictionary<string, ProductContent> GetRows()
    {
        // Builds a new dictionary on each call, so adding to or removing from the result does not
        // change the table; the explicit cast, unlike the as cast in the lookups, throws
        // InvalidCastException if any stored row is not a ProductContent.
        return this.m_data.ToDictionary(entry => entry.Key, entry => (ProductContent) entry.Value);
    }
}

// ProductContinue

public static class ProductContinueSchema
{
    /// <summary>
    /// Table name handed to TableBase by ProductContinueTable.
    /// </summary>
    public static string TableName = "ProductContinue";

    /// <summary>
    /// Name of the only declared field; ProductContinue reads it through tierKeyVal, and
    /// ProductContinueTable declares it as a reference to "Tier".
    /// </summary>
    public static string Fieldtier = "tier";

    /// <summary>
    /// Row-key strings for ProductContinue rows, for use with ProductContinueTable's lookups.
    /// </summary>
    public static string Keypc_continue_event = "pc_continue_event";

    public static string Keypc_continue01 = "pc_continue01";

    public static string Keypc_continue02 = "pc_continue02";

    public static string Keypc_continue03 = "pc_continue03";

    public static string Keypc_continue04 = "pc_continue04";

    public static string Keypvr_continue = "pvr_continue";

}



/// <summary>
/// Row of ProductContinue: it keeps the GameDB it was built with so that its tier reference can be
/// turned into a Tier row on demand.
/// </summary>
public class ProductContinue : RowBase
{
    /// <summary>
    /// Used only to reach TierTable when tierVal is read; a row built with a null GameDB fails only
    /// when tierVal meets a non-null tier key.
    /// </summary>
    private GameDB m_gameDB;

    /// <summary>
    /// The key goes to RowBase; the rowFactory given to ProductContinueTable is what calls this, so
    /// it has to supply the GameDB.
    /// </summary>
    public ProductContinue(string key, GameDB gameDB) : base(key)
    {
        m_gameDB = gameDB;
    }

    /// <summary>
    /// Raw tier reference as a string; if GetValue returns null, Convert.ChangeType returns null
    /// for a string target, which is the case tierVal checks for.
    /// </summary>
    public String tierKeyVal
    {
		get
		{
            // ChangeType turns a non-string stored value into its string form, so a key held as
            // another type still comes back as text.
            return (String) Convert.ChangeType(this.GetValue(ProductContinueSchema.Fieldtier), typeof(String));
		}
	}

	/// <summary>
	/// Resolves the tier reference into a Tier row, so each read does a fresh lookup instead of
	/// caching the result.
	/// </summary>
	public Tier tierVal
    {
		get
		{
            // Reads tierKeyVal twice, once here and once in the lookup, so GetValue and the
            // conversion run twice for each tierVal call.
            if (this.tierKeyVal != null)
            {
                // The string key goes to TierTable.GetByKey, so what happens for a key that has no
                // Tier row is decided there.
                return m_gameDB.TierTable.GetByKey(tierKeyVal);
            }

            // A row with no tier value gives null here without touching m_gameDB.
            return null;
		}
	}
}

/// <summary>
/// Typed view of the ProductContinue table, with the same lookup pattern as ProductContentTable but
/// returning ProductContinue rows.
/// </summary>
public class ProductContinueTable : TableBase
{
    /// <summary>
    /// Passes KeyType.Reference and "ProductPack" to TableBase, in the same way reference fields
    /// pass the name of the table they point at.
    /// </summary>
    public ProductContinueTable(Func<string, RowBase> rowFactory) : base(ProductContinueSchema.TableName, KeyType.Reference, "ProductPack", rowFactory)
    {
        // Only the tier field is declared, typed as a reference with "Tier" as its target table,
        // which matches tierVal resolving it through m_gameDB.TierTable.
        this.m_fields = new Dictionary<string, FieldBase>
        {
            {ProductContinueSchema.Fieldtier, new FieldBase(ProductContinueSchema.Fieldtier, FieldType.Reference, false, "Tier")}
        };
    }

    /// <summary>
    /// Return a typed version of the row with the given key
    /// </summary>
    /// <returns>
    /// The  row with key key
    /// </returns>
    public ProductContinue GetByKey(string key)
    {
        // No presence check: an absent key gets whatever m_data's indexer does, and a row of
        // another class is returned as null.
        return this.m_data[key] as ProductContinue;
    }

    /// <summary>
    /// Try to get by key.
    /// </summary>
    /// <returns> true if the row with key key is in the table</returns>
    /// <param name="key">Key.</param>
    /// <param name="row">Row.</param>
    public bool TryGetByKey(string key, out ProductContinue row)
    {
        row = null;
        if (m_data.ContainsKey(key))
        {
            row = this.m_data[key] as ProductContinue;
            // As in the other tables, false also covers a present row whose class is not
            // ProductContinue, with row left null.
            return row != null;    
        }
        return false;
        
    }

    /// <summary>
    /// Return a dictionary with all the rows in this table. The keys are row names.
    /// </summary>
    /// <returns>
    /// A dictionary, keys are row names.
    /// </returns>
    public System.Collections.Generic.Dictionary<string, ProductContinue> GetRows()
    {
        // New dictionary per call; the hard cast throws InvalidCastException on any row that is
        // not a ProductContinue.
        return this.m_data.ToDictionary(entry => entry.Key, entry => (ProductContinue) entry.Value);
    }
}

// ProductHardCoin

public static class ProductHardCoinSchema
{
    /// <summary>
    /// Table name handed to TableBase by ProductHardCoinTable.
    /// </summary>
    public static string TableName = "ProductHardCoin";

    /// <summary>
    /// Row-key string for this table; the schema declares no field names, matching the empty
    /// m_fields in ProductHardCoinTable.
    /// </summary>
    public static string Keyp_hardCoin = "p_hardCoin";

}



/// <summary>
/// Row class with no field accessors: apart from its key it exposes nothing, so it only marks that
/// a key exists in this table.
/// </summary>
public class ProductHardCoin : RowBase
{
    private GameDB m_gameDB;

    /// <summary>
    /// Stores the GameDB for the same constructor shape as the other rows, so one kind of factory
    /// can build rows of every table.
    /// </summary>
    public ProductHardCoin(string key, GameDB gameDB) : base(key)
    {
        m_gameDB = gameDB;
    }
}

/// <summary>
/// Typed view of the ProductHardCoin table, keyed as a reference with "Product" passed to
/// TableBase.
/// </summary>
public class ProductHardCoinTable : TableBase
{
    /// <summary>
    /// Same base call pattern as ProductContinueTable, differing only in the table name and the
    /// referenced table given to TableBase.
    /// </summary>
    public ProductHardCoinTable(Func<string, RowBase> rowFactory) : base(ProductHardCoinSchema.TableName, KeyType.Reference, "Product", rowFactory)
    {
        // An empty field dictionary is still created, so m_fields is set rather than left to
        // whatever TableBase gives it, while the table declares no fields.
        this.m_fields = new Dictionary<string, FieldBase>
        {
            
        };
    }

    /// <summary>
    /// Return a typed version of the row with the given key
    /// </summary>
    /// <returns>
    /// The  row with key key
    /// </returns>
    public ProductHardCoin GetByKey(string key)
    {
        // A stored row that is not a ProductHardCoin is returned as null; an absent key gets the
        // behaviour of m_data's indexer.
        return this.m_data[key] as ProductHardCoin;
    }

    /// <summary>
    /// Try to get by key.
    /// </summary>
    /// <returns> true if the row with key key is in the table</returns>
    /// <param name="key">Key.</param>
    /// <param name="row">Row.</param>
    public bool TryGetByKey(string key, out ProductHardCoin row)
    {
        row = null;
        if (m_data.ContainsKey(key))
        {
            row = this.m_data[key] as ProductHardCoin;
            // Returns true only when the key exists and the row casts to ProductHardCoin; either
            // failure leaves row null.
            return row != null;    
        }
        return false;
        
    }

    /// <summary>
    /// Return a dictionary with all the rows in this table. The keys are row names.
    /// </summary>
    /// <returns>
    /// A dictionary, keys are row names.
    /// </returns>
    public System.Collections.Generic.Dictionary<string, ProductHardCoin> GetRows()
    {
        // Copies all rows into a fresh dictionary with a hard cast, so one row of another class
        // makes the whole call throw.
        return this.m_data.ToDictionary(entry => entry.Key, entry => (ProductHardCoin) entry.Value);
    }
}

// ProductInApp

public static class ProductInAppSchema
{
    /// <summary>
    /// Table name for ProductInApp rows.
    /// </summary>
    public static string TableName = "ProductInApp";

    /// <summary>
    /// Field names read by ProductInApp's accessors; each must match the stored column name, or
    /// GetValue is asked for a field this schema does not describe.
    /// </summary>
    public static string FieldamazonId = "amazonId";

    public static string FieldandroidId = "androidId";

    public static string FieldcurrencySymbol = "currencySymbol";

    public static string FieldiOSId = "iOSId";

    /// <summary>
    /// The one numeric field: ProductInApp converts it to float, while the other four fields are
    /// read as strings.
    /// </summary>
    public static string FieldrealPrice = "realPrice";

    /// <summary>
    /// Row-key strings for ProductInApp rows.
    /// </summary>
    public static string Keypp_iap_bigplayerpack_001 = "pp_iap_bigplayerpack_001";

    public static string Keypp_iap_bombpack_001 = "pp_iap_bombpack_001";

    public static string Keypp_iap_boosterpack_001 = "pp_iap_boosterpack_001";

    public static string Keypp_iap_coins1 = "pp_iap_coins1";

    public static string Keypp_iap_coins2 = "pp_iap_coins2";

    public static string Keypp_iap_coins3 = "pp_iap_coins3";

    public static string Keypp_iap_coins4 = "pp_iap_coins4";

    public static string Keypp_iap_coins5 = "pp_iap_coins5";

    public static string Keypp_iap_coins6 = "pp_iap_coins6";

    public static string Keypp_iap_essentialspack_001 = "pp_iap_essentialspack_001";

    public static string Keypp_iap_fidelitypack_001 = "pp_iap_fidelitypack_001";

    public static string Keypp_iap_firstvictorypack_001 = "pp_iap_firstvictorypack_001";

    public static string Keypp_iap_mixedpack_001 = "pp_iap_mixedpack_001";

    public static string Keypp_iap_perseverancepack_001 = "pp_iap_perseverancepack_001";

    public static string Keypp_iap_pupack_001 = "pp_iap_pupack_001";

    public static string Keypp_iap_smartpack_001 = "pp_iap_smartpack_001";

    public static string Keypp_iap_ultimatepack_001 = "pp_iap_ultimatepack_001";

    public static string Keypp_iap_valuepack_001 = "pp_iap_valuepack_001";

    public static string Keypp_iap_victoriouspack_001 = "pp_iap_victoriouspack_001";

    public static string Keypp_iap_welcomepack_001 = "pp_iap_welcomepack_001";

}



/// <summary>
/// Row of ProductInApp, exposing four string fields and one float, each converted on every read
/// rather than cached.
/// </summary>
public class ProductInApp : RowBase
{
    private GameDB m_gameDB;

    /// <summary>
    /// Keeps the GameDB in the same way as the other row classes; none of this class's accessors
    /// use it, because it has no reference fields.
    /// </summary>
    public ProductInApp(string key, GameDB gameDB) : base(key)
    {
        m_gameDB = gameDB;
    }

    /// <summary>
    /// String accessors: a null from GetValue stays null after ChangeType, and any other stored
    /// type is turned into its string form.
    /// </summary>
    public String amazonIdVal
    {
		get
		{
            // The same GetValue-then-ChangeType pattern is used by androidIdVal, currencySymbolVal
            // and iOSIdVal, differing only in the field name.
            return (String) Convert.ChangeType(this.GetValue(ProductInAppSchema.FieldamazonId), typeof(String));
		}
	}

	public String androidIdVal
    {
		get
		{
            return (String) Convert.ChangeType(this.GetValue(ProductInAppSchema.FieldandroidId), typeof(String));
		}
	}

	public String currencySymbolVal
    {
		get
		{
            return (String) Convert.ChangeType(this.GetValue(ProductInAppSchema.FieldcurrencySymbol), typeof(String));
		}
	}

	public String iOSIdVal
    {
		get
		{
            return (String) Convert.ChangeType(this.GetValue(ProductInAppSchema.FieldiOSId), typeof(String));
		}
	}

	/// <summary>
	/// Returned as a float value type, so unlike the string accessors it has no null result to
	/// offer for a missing value.
	/// </summary>
	public float realPriceVal
    {
		get
		{
            // ChangeType converts any IConvertible stored value to float, for example an int 2
            // becomes 2f and a double 0.99 becomes 0.99f; a null value makes ChangeType throw
            // InvalidCastException, because null cannot become a float.
            return (float) Convert.ChangeType(this.GetValue(ProductInAppSchema.FieldrealPrice), typeof(float));
		}
	}
}



}
