using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex {



/// <summary>
/// Top-level table with no parent, declared with KeyType.NoKey; ProductSkin and ProductSoftCoin
/// name it as their parent.
/// </summary>
public class ProductTable : TableBase
{
	public ProductTable (Func<string, RowBase> rowFactory) : base (
		name: ProductSchema.TableName,
		keyType: KeyType.NoKey,
		parent: null,
		rowFactory: rowFactory)
	{

		// Three fields point into "Thumbnail" and one into "Store"; the rest are plain strings and
		// bools.
		m_fields = new Dictionary<string,FieldBase> {
			{ ProductSchema.FieldbigThumbnail, new FieldBase(
				name: ProductSchema.FieldbigThumbnail,
				type: FieldType.TableRef,
				isList: false,
				refTableName: "Thumbnail") },
			{ ProductSchema.Fielddescription, new FieldBase(
				name: ProductSchema.Fielddescription,
				type: FieldType.String,
				isList: false,
				refTableName: null) },
			{ ProductSchema.FieldeventThumbnail, new FieldBase(
				name: ProductSchema.FieldeventThumbnail,
				type: FieldType.TableRef,
				isList: false,
				refTableName: "Thumbnail") },
			{ ProductSchema.FieldgameName, new FieldBase(
				name: ProductSchema.FieldgameName,
				type: FieldType.String,
				isList: false,
				refTableName: null) },
			{ ProductSchema.FieldisPersistent, new FieldBase(
				name: ProductSchema.FieldisPersistent,
				type: FieldType.Bool,
				isList: false,
				refTableName: null) },
			{ ProductSchema.FieldshowInStore, new FieldBase(
				name: ProductSchema.FieldshowInStore,
				type: FieldType.Bool,
				isList: false,
				refTableName: null) },
			{ ProductSchema.FieldstoreId, new FieldBase(
				name: ProductSchema.FieldstoreId,
				type: FieldType.TableRef,
				isList: false,
				refTableName: "Store") },
			{ ProductSchema.Fieldthumbnail, new FieldBase(
				name: ProductSchema.Fieldthumbnail,
				type: FieldType.TableRef,
				isList: false,
				refTableName: "Thumbnail") },
		};

	}

	/// <summary>
	/// Throws KeyNotFoundException when the key is absent; returns null when the stored row is not
	/// a Product.
	/// </summary>
	public Product GetByKey(string key) { return m_data[key] as Product; }

	/// <summary>
	/// Returns false both for a missing key and for a stored row of another type.
	/// </summary>
	public Boolean TryGetByKey(string key, out Product row) {
		row = null;
		if (!m_data.ContainsKey(key)) return false;

		row = m_data[key] as Product;
		return (row != null);
	}

	public Dictionary <string, Product> GetRows()
	{
		// Builds a new dictionary on each call, so changes to it do not reach the table.
		return m_data.ToDictionary (entry => entry.Key, entry => entry.Value as Product);
	}
}

	public static class ProductSchema
	{
		/// <summary>
		/// Keys are case sensitive and must match the stored data exactly, including misspellings
		/// such as "p_inifiteLives" and "pp_boosterButerfly"; fixing the spelling here alone would
		/// break the lookup.
		/// </summary>
		public static string
			TableName = "Product",
			FieldstoreId = "storeId",
			Fielddescription = "description",
			FieldshowInStore = "showInStore",
			FieldisPersistent = "isPersistent",
			Fieldthumbnail = "thumbnail",
			FieldbigThumbnail = "bigThumbnail",
			FieldeventThumbnail = "eventThumbnail",
			FieldgameName = "gameName",
			Keyp_boosterBomb = "p_boosterBomb",
			Keyp_boosterButterfly = "p_boosterButterfly",
			Keyp_boosterMoves = "p_boosterMoves",
			Keyp_eventRetry = "p_eventRetry",
			Keyp_hardCoin = "p_hardCoin",
			Keyp_inifiteLives = "p_inifiteLives",
			Keyp_live = "p_live",
			Keyp_move = "p_move",
			Keyp_powerUpExplosive = "p_powerUpExplosive",
			Keyp_powerUpHorizontal = "p_powerUpHorizontal",
			Keyp_powerUpVertical = "p_powerUpVertical",
			Keyp_progression = "p_progression",
			Keyp_recipe_artichoque = "p_recipe_artichoque",
			Keyp_recipe_bakewellPudding = "p_recipe_bakewellPudding",
			Keyp_recipe_beefWellington = "p_recipe_beefWellington",
			Keyp_recipe_brownie = "p_recipe_brownie",
			Keyp_recipe_buffaloWings = "p_recipe_buffaloWings",
			Keyp_recipe_bullabesa = "p_recipe_bullabesa",
			Keyp_recipe_caldo = "p_recipe_caldo",
			Keyp_recipe_caprese = "p_recipe_caprese",
			Keyp_recipe_cerdoagri = "p_recipe_cerdoagri",
			Keyp_recipe_charsiu = "p_recipe_charsiu",
			Keyp_recipe_chickenPotPie = "p_recipe_chickenPotPie",
			Keyp_recipe_chopsuey = "p_recipe_chopsuey",
			Keyp_recipe_clamChowder = "p_recipe_clamChowder",
			Keyp_recipe_cornishPasties = "p_recipe_cornishPasties",
			Keyp_recipe_empanada = "p_recipe_empanada",
			Keyp_recipe_frijoles = "p_recipe_frijoles",
			Keyp_recipe_gazpacho = "p_recipe_gazpacho",
			Keyp_recipe_greenTomatoes = "p_recipe_greenTomatoes",
			Keyp_recipe_icecream = "p_recipe_icecream",
			Keyp_recipe_karage = "p_recipe_karage",
			Keyp_recipe_kedgeree = "p_recipe_kedgeree",
			Keyp_recipe_lasagna = "p_recipe_lasagna",
			Keyp_recipe_louisianaRibs = "p_recipe_louisianaRibs",
			Keyp_recipe_macaron = "p_recipe_macaron",
			Keyp_recipe_magret = "p_recipe_magret",
			Keyp_recipe_mochi = "p_recipe_mochi",
			Keyp_recipe_okonomiyaki = "p_recipe_okonomiyaki",
			Keyp_recipe_paella = "p_recipe_paella",
			Keyp_recipe_pandemuerto = "p_recipe_pandemuerto",
			Keyp_recipe_pate = "p_recipe_pate",
			Keyp_recipe_pizza = "p_recipe_pizza",
			Keyp_recipe_quiche = "p_recipe_quiche",
			Keyp_recipe_ramen = "p_recipe_ramen",
			Keyp_recipe_ratatouille = "p_recipe_ratatouille",
			Keyp_recipe_rollito = "p_recipe_rollito",
			Keyp_recipe_sanbeiji = "p_recipe_sanbeiji",
			Keyp_recipe_sardinas = "p_recipe_sardinas",
			Keyp_recipe_scotchBroth = "p_recipe_scotchBroth",
			Keyp_recipe_sheperdsPie = "p_recipe_sheperdsPie",
			Keyp_recipe_spaghetti = "p_recipe_spaghetti",
			Keyp_recipe_sushi = "p_recipe_sushi",
			Keyp_recipe_tacos = "p_recipe_tacos",
			Keyp_recipe_taiyaki = "p_recipe_taiyaki",
			Keyp_recipe_takoyaki = "p_recipe_takoyaki",
			Keyp_recipe_talla = "p_recipe_talla",
			Keyp_recipe_tamal = "p_recipe_tamal",
			Keyp_recipe_tempura = "p_recipe_tempura",
			Keyp_recipe_tiramisu = "p_recipe_tiramisu",
			Keyp_recipe_torrijas = "p_recipe_torrijas",
			Keyp_recipe_tortilla = "p_recipe_tortilla",
			Keyp_recipe_yakisoba = "p_recipe_yakisoba",
			Keyp_recipe_yakitori = "p_recipe_yakitori",
			Keyp_softCoin = "p_softCoin",
			Keypc_continue_event = "pc_continue_event",
			Keypc_continue01 = "pc_continue01",
			Keypc_continue02 = "pc_continue02",
			Keypc_continue03 = "pc_continue03",
			Keypc_continue04 = "pc_continue04",
			Keypp_1hLives = "pp_1hLives",
			Keypp_24hLives = "pp_24hLives",
			Keypp_2hLives = "pp_2hLives",
			Keypp_30minLives = "pp_30minLives",
			Keypp_3lives = "pp_3lives",
			Keypp_5lives = "pp_5lives",
			Keypp_6hLives = "pp_6hLives",
			Keypp_boosterBomb = "pp_boosterBomb",
			Keypp_boosterButerfly = "pp_boosterButerfly",
			Keypp_boosterMoves = "pp_boosterMoves",
			Keypp_iap_bigplayerpack_001 = "pp_iap_bigplayerpack_001",
			Keypp_iap_bombpack_001 = "pp_iap_bombpack_001",
			Keypp_iap_boosterpack_001 = "pp_iap_boosterpack_001",
			Keypp_iap_coins1 = "pp_iap_coins1",
			Keypp_iap_coins2 = "pp_iap_coins2",
			Keypp_iap_coins3 = "pp_iap_coins3",
			Keypp_iap_coins4 = "pp_iap_coins4",
			Keypp_iap_coins5 = "pp_iap_coins5",
			Keypp_iap_coins6 = "pp_iap_coins6",
			Keypp_iap_essentialspack_001 = "pp_iap_essentialspack_001",
			Keypp_iap_fidelitypack_001 = "pp_iap_fidelitypack_001",
			Keypp_iap_firstvictorypack_001 = "pp_iap_firstvictorypack_001",
			Keypp_iap_mixedpack_001 = "pp_iap_mixedpack_001",
			Keypp_iap_perseverancepack_001 = "pp_iap_perseverancepack_001",
			Keypp_iap_pupack_001 = "pp_iap_pupack_001",
			Keypp_iap_smartpack_001 = "pp_iap_smartpack_001",
			Keypp_iap_ultimatepack_001 = "pp_iap_ultimatepack_001",
			Keypp_iap_valuepack_001 = "pp_iap_valuepack_001",
			Keypp_iap_victoriouspack_001 = "pp_iap_victoriouspack_001",
			Keypp_iap_welcomepack_001 = "pp_iap_welcomepack_001",
			Keypp_live = "pp_live",
			Keypp_powerupExplosive = "pp_powerupExplosive",
			Keypp_powerupHorizontal = "pp_powerupHorizontal",
			Keypp_powerupVertical = "pp_powerupVertical",
			Keypr_chestLevel01 = "pr_chestLevel01",
			Keypr_chestLevel02 = "pr_chestLevel02",
			Keypr_chestLevel03 = "pr_chestLevel03",
			Keypr_chestLevel04 = "pr_chestLevel04",
			Keypr_chestLevel05 = "pr_chestLevel05",
			Keypr_chestLevel06 = "pr_chestLevel06",
			Keypr_chestStar01 = "pr_chestStar01",
			Keypr_chestStar02 = "pr_chestStar02",
			Keypr_chestStar03 = "pr_chestStar03",
			Keypr_chestStar04 = "pr_chestStar04",
			Keypr_chestStar05 = "pr_chestStar05",
			Keypr_chestStar06 = "pr_chestStar06",
			Keypr_chestStar07 = "pr_chestStar07",
			Keypr_chestStar08 = "pr_chestStar08",
			Keypr_chestStar09 = "pr_chestStar09",
			Keypr_event_default = "pr_event_default",
			Keypr_facebookLogin = "pr_facebookLogin",
			Keypr_mission_butterfly1 = "pr_mission_butterfly1",
			Keypr_mission_butterfly2 = "pr_mission_butterfly2",
			Keypr_mission_butterfly3 = "pr_mission_butterfly3",
			Keypr_mission_explosive1 = "pr_mission_explosive1",
			Keypr_mission_explosive2 = "pr_mission_explosive2",
			Keypr_mission_explosive3 = "pr_mission_explosive3",
			Keypr_mission_explosive4 = "pr_mission_explosive4",
			Keypr_mission_explosive5 = "pr_mission_explosive5",
			Keypr_mission_gold1 = "pr_mission_gold1",
			Keypr_mission_gold2 = "pr_mission_gold2",
			Keypr_mission_gold3 = "pr_mission_gold3",
			Keypr_mission_lives1 = "pr_mission_lives1",
			Keypr_mission_lives2 = "pr_mission_lives2",
			Keypr_mission_lives3 = "pr_mission_lives3",
			Keypr_rateApp = "pr_rateApp",
			Keypr_recipe_okonomiyaki = "pr_recipe_okonomiyaki",
			Keypr_recipe_sushi = "pr_recipe_sushi",
			Keypr_recipeArtichoke = "pr_recipeArtichoke",
			Keypr_recipeBullabesa = "pr_recipeBullabesa",
			Keypr_recipeCaldoderes = "pr_recipeCaldoderes",
			Keypr_recipeCaprese = "pr_recipeCaprese",
			Keypr_recipeCerdoAgri = "pr_recipeCerdoAgri",
			Keypr_recipeCharSiu = "pr_recipeCharSiu",
			Keypr_recipeChopSuey = "pr_recipeChopSuey",
			Keypr_recipeCompleted = "pr_recipeCompleted",
			Keypr_recipeEmpanada = "pr_recipeEmpanada",
			Keypr_recipeFrijoles = "pr_recipeFrijoles",
			Keypr_recipeGazpacho = "pr_recipeGazpacho",
			Keypr_recipeIceCream = "pr_recipeIceCream",
			Keypr_recipeLasagna = "pr_recipeLasagna",
			Keypr_recipeMacaron = "pr_recipeMacaron",
			Keypr_recipeMagret = "pr_recipeMagret",
			Keypr_recipeMochi = "pr_recipeMochi",
			Keypr_recipePaella = "pr_recipePaella",
			Keypr_recipePandemuerto = "pr_recipePandemuerto",
			Keypr_recipePate = "pr_recipePate",
			Keypr_recipePizza = "pr_recipePizza",
			Keypr_recipeQuiche = "pr_recipeQuiche",
			Keypr_recipeRamen = "pr_recipeRamen",
			Keypr_recipeRatatouille = "pr_recipeRatatouille",
			Keypr_recipeRollito = "pr_recipeRollito",
			Keypr_recipeSanbeiji = "pr_recipeSanbeiji",
			Keypr_recipeSardinas = "pr_recipeSardinas",
			Keypr_recipeSpaghetti = "pr_recipeSpaghetti",
			Keypr_recipeTacos = "pr_recipeTacos",
			Keypr_recipeTalla = "pr_recipeTalla",
			Keypr_recipeTamal = "pr_recipeTamal",
			Keypr_recipeTempura = "pr_recipeTempura",
			Keypr_recipeTiramisu = "pr_recipeTiramisu",
			Keypr_recipeTorrijas = "pr_recipeTorrijas",
			Keypr_recipeTortilla = "pr_recipeTortilla",
			Keypr_recipeYakitori = "pr_recipeYakitori",
			Keypvr_continue = "pvr_continue",
			Keyvp_recipe_charsiu = "vp_recipe_charsiu",
			Keyvp_recipe_icecream = "vp_recipe_icecream";
	}
}
