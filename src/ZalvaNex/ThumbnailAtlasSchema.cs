//----------------------------------------
// This is an auto-generated file.  
// DO NOT MODIFY BY HAND
// Table: ThumbnailAtlas
//----------------------------------------

namespace ZalvaNex
{
    /// <summary>
    /// Holds the table name, the field names that ThumbnailAtlasTable registers and ThumbnailAtlas
    /// reads back through GetValue, and row key strings to pass to GetByKey or TryGetByKey. Each
    /// member is a plain static field, not const or readonly, so an assignment at runtime changes
    /// what every later reader gets.
    /// </summary>
    public static class ThumbnailAtlasSchema
    {
		 /// <summary>
		 /// ThumbnailAtlasTable passes this to TableBase in its constructor, so each table receives
		 /// whatever value the field holds when that table is built.
		 /// </summary>
		 public static string TableName = "ThumbnailAtlas";

		//---------------------------------------------
		// Field names
		//---------------------------------------------

        public static string FieldisPersistent = "isPersistent";
        /// <summary>
        /// The same constant keys the STRING entry in ThumbnailAtlasTable's field map and is the
        /// argument to GetValue in ThumbnailAtlas.pathVal, so editing the string here changes the
        /// registration and the lookup together.
        /// </summary>
        public static string Fieldpath = "path";

		//---------------------------------------------
		// Row keys
		//---------------------------------------------

        public static string Keyatlas_challenge = "atlas_challenge";
        /// <summary>
        /// Each key is matched by its whole string, so the atlas_ prefix is part of the row key
        /// itself and cannot be left off when calling GetByKey.
        /// </summary>
        public static string Keyatlas_event_window = "atlas_event_window";
        public static string Keyatlas_events = "atlas_events";
        public static string Keyatlas_food_karaage_big = "atlas_food_karaage_big";
        public static string Keyatlas_food_taiyaki_big = "atlas_food_taiyaki_big";
        public static string Keyatlas_food_takoyaki_big = "atlas_food_takoyaki_big";
        public static string Keyatlas_food_yakisoba_big = "atlas_food_yakisoba_big";
        public static string Keyatlas_loading = "atlas_loading";
        /// <summary>
        /// The numbered loading keys are separate rows, and nothing in this class derives one of
        /// them from another.
        /// </summary>
        public static string Keyatlas_loading_02 = "atlas_loading_02";
        public static string Keyatlas_loading_03 = "atlas_loading_03";
        public static string Keyatlas_loading_04 = "atlas_loading_04";
        /// <summary>
        /// atlas_reward and reward near the end of the list are different keys, because the prefix
        /// makes the strings differ.
        /// </summary>
        public static string Keyatlas_reward = "atlas_reward";
        public static string Keyatlas_reward_challenge = "atlas_reward_challenge";
        public static string Keyatlas_specialoffers = "atlas_specialoffers";
        public static string Keyatlas_tiles = "atlas_tiles";
        /// <summary>
        /// Each constant name is Key followed by the exact value string, so reading the name alone
        /// tells you the exact spelling and case to use.
        /// </summary>
        public static string Keybase = "base";
        public static string Keycharacters = "characters";
        /// <summary>
        /// From here through food_yakitori_saga, every food key is followed directly by its _saga
        /// key, giving 52 pairs. A saga key cannot safely be built by appending _saga to the plain
        /// key, because in some pairs the spelling or case differs.
        /// </summary>
        public static string Keyfood_bakewellpudding = "food_bakewellpudding";
        public static string Keyfood_bakewellpudding_saga = "food_bakewellpudding_saga";
        public static string Keyfood_beefwellington = "food_beefwellington";
        public static string Keyfood_beefwellington_saga = "food_beefwellington_saga";
        public static string Keyfood_brownie = "food_brownie";
        public static string Keyfood_brownie_saga = "food_brownie_saga";
        public static string Keyfood_buffaloWings = "food_buffaloWings";
        public static string Keyfood_buffaloWings_saga = "food_buffaloWings_saga";
        public static string Keyfood_bullabesa = "food_bullabesa";
        public static string Keyfood_bullabesa_saga = "food_bullabesa_saga";
        public static string Keyfood_CaldodeRes = "food_CaldodeRes";
        public static string Keyfood_CaldodeRes_saga = "food_CaldodeRes_saga";
        public static string Keyfood_caprese = "food_caprese";
        public static string Keyfood_caprese_saga = "food_caprese_saga";
        public static string Keyfood_carciofi = "food_carciofi";
        public static string Keyfood_carciofi_saga = "food_carciofi_saga";
        /// <summary>
        /// This pair differs in case: food_charsiu is lower case, while its partner is
        /// food_CharSiu_saga.
        /// </summary>
        public static string Keyfood_charsiu = "food_charsiu";
        public static string Keyfood_CharSiu_saga = "food_CharSiu_saga";
        public static string Keyfood_chickenPotPie = "food_chickenPotPie";
        public static string Keyfood_chickenPotPie_saga = "food_chickenPotPie_saga";
        public static string Keyfood_chopsuey = "food_chopsuey";
        public static string Keyfood_chopsuey_saga = "food_chopsuey_saga";
        public static string Keyfood_clamChowder = "food_clamChowder";
        public static string Keyfood_clamChowder_saga = "food_clamChowder_saga";
        public static string Keyfood_cornishpasties = "food_cornishpasties";
        public static string Keyfood_cornishpasties_saga = "food_cornishpasties_saga";
        public static string Keyfood_empanada = "food_empanada";
        public static string Keyfood_empanada_saga = "food_empanada_saga";
        /// <summary>
        /// food_friedicecream pairs with food_FriedIceCream_saga, so the casing must be copied from
        /// the constant, not lowered or raised.
        /// </summary>
        public static string Keyfood_friedicecream = "food_friedicecream";
        public static string Keyfood_FriedIceCream_saga = "food_FriedIceCream_saga";
        public static string Keyfood_Frigoles = "food_Frigoles";
        public static string Keyfood_Frigoles_saga = "food_Frigoles_saga";
        public static string Keyfood_gazpacho = "food_gazpacho";
        public static string Keyfood_gazpacho_saga = "food_gazpacho_saga";
        public static string Keyfood_greenTomatoes = "food_greenTomatoes";
        public static string Keyfood_greenTomatoes_saga = "food_greenTomatoes_saga";
        public static string Keyfood_karaage = "food_karaage";
        public static string Keyfood_karage_saga = "food_karage_saga";
        public static string Keyfood_kedgree = "food_kedgree";
        public static string Keyfood_kedgree_saga = "food_kedgree_saga";
        public static string Keyfood_lasagna = "food_lasagna";
        public static string Keyfood_lasagna_saga = "food_lasagna_saga";
        public static string Keyfood_louisianaRibs = "food_louisianaRibs";
        public static string Keyfood_louisianaRibs_saga = "food_louisianaRibs_saga";
        public static string Keyfood_macaron = "food_macaron";
        public static string Keyfood_macaron_saga = "food_macaron_saga";
        public static string Keyfood_magret = "food_magret";
        public static string Keyfood_magret_saga = "food_magret_saga";
        public static string Keyfood_mochi = "food_mochi";
        public static string Keyfood_mochi_saga = "food_mochi_saga";
        /// <summary>
        /// Here the case flips the other way: food_Okonomiyaki starts with a capital, while its
        /// saga key is all lower case.
        /// </summary>
        public static string Keyfood_Okonomiyaki = "food_Okonomiyaki";
        public static string Keyfood_okonomiyaki_saga = "food_okonomiyaki_saga";
        public static string Keyfood_paella = "food_paella";
        public static string Keyfood_paella_saga = "food_paella_saga";
        /// <summary>
        /// food_PanDeMuerto pairs with food_pandemuerto_saga, so the two cannot be matched by a
        /// simple string transform in either direction.
        /// </summary>
        public static string Keyfood_PanDeMuerto = "food_PanDeMuerto";
        public static string Keyfood_pandemuerto_saga = "food_pandemuerto_saga";
        public static string Keyfood_pate = "food_pate";
        public static string Keyfood_pate_saga = "food_pate_saga";
        public static string Keyfood_pizza = "food_pizza";
        public static string Keyfood_pizza_saga = "food_pizza_saga";
        public static string Keyfood_quiche = "food_quiche";
        public static string Keyfood_quiche_saga = "food_quiche_saga";
        public static string Keyfood_ramen = "food_ramen";
        public static string Keyfood_ramen_saga = "food_ramen_saga";
        public static string Keyfood_ratatouille = "food_ratatouille";
        public static string Keyfood_ratatouille_saga = "food_ratatouille_saga";
        public static string Keyfood_sanbeiji = "food_sanbeiji";
        public static string Keyfood_Sanbeiji_saga = "food_Sanbeiji_saga";
        public static string Keyfood_sardinas = "food_sardinas";
        public static string Keyfood_sardinas_saga = "food_sardinas_saga";
        public static string Keyfood_scotchbroth = "food_scotchbroth";
        public static string Keyfood_scotchbroth_saga = "food_scotchbroth_saga";
        public static string Keyfood_sheperdspie = "food_sheperdspie";
        public static string Keyfood_sheperdspie_saga = "food_sheperdspie_saga";
        public static string Keyfood_spaghetti = "food_spaghetti";
        public static string Keyfood_spaghetti_saga = "food_spaghetti_saga";
        public static string Keyfood_springrolls = "food_springrolls";
        public static string Keyfood_SpringRolls_saga = "food_SpringRolls_saga";
        public static string Keyfood_sushi = "food_sushi";
        public static string Keyfood_sushi_saga = "food_sushi_saga";
        /// <summary>
        /// food_sweetandsourpork pairs with food_SweetandSourPork_saga, another pair where only the
        /// saga key carries capitals.
        /// </summary>
        public static string Keyfood_sweetandsourpork = "food_sweetandsourpork";
        public static string Keyfood_SweetandSourPork_saga = "food_SweetandSourPork_saga";
        /// <summary>
        /// The whole list is in alphabetical order ignoring case, with each _saga key directly
        /// after its partner. A new key belongs at its sorted place to keep the list easy to search
        /// by eye.
        /// </summary>
        public static string Keyfood_Tacos = "food_Tacos";
        public static string Keyfood_Tacos_saga = "food_Tacos_saga";
        public static string Keyfood_taiyaki = "food_taiyaki";
        public static string Keyfood_taiyaki_saga = "food_taiyaki_saga";
        public static string Keyfood_takoyaki = "food_takoyaki";
        public static string Keyfood_takoyaki_saga = "food_takoyaki_saga";
        public static string Keyfood_Talla = "food_Talla";
        public static string Keyfood_Talla_saga = "food_Talla_saga";
        public static string Keyfood_Tamal = "food_Tamal";
        public static string Keyfood_Tamal_saga = "food_Tamal_saga";
        public static string Keyfood_tempura = "food_tempura";
        public static string Keyfood_tempura_saga = "food_tempura_saga";
        public static string Keyfood_tiramisu = "food_tiramisu";
        public static string Keyfood_tiramisu_saga = "food_tiramisu_saga";
        public static string Keyfood_torrija = "food_torrija";
        public static string Keyfood_torrija_saga = "food_torrija_saga";
        public static string Keyfood_tortilla = "food_tortilla";
        public static string Keyfood_tortilla_saga = "food_tortilla_saga";
        public static string Keyfood_yakisoba = "food_yakisoba";
        public static string Keyfood_yakisoba_saga = "food_yakisoba_saga";
        public static string Keyfood_yakitori = "food_yakitori";
        public static string Keyfood_yakitori_saga = "food_yakitori_saga";
        /// <summary>
        /// The keys from here to the end have no atlas_ or food_ prefix; they are used exactly as
        /// written.
        /// </summary>
        public static string Keyhome = "home";
        public static string Keyhud = "hud";
        public static string Keymissions = "missions";
        /// <summary>
        /// recipeBook_01 and recipeBook_ui are distinct keys that share only a prefix.
        /// </summary>
        public static string KeyrecipeBook_01 = "recipeBook_01";
        public static string KeyrecipeBook_ui = "recipeBook_ui";
        public static string Keyreward = "reward";
        public static string Keystore = "store";
        /// <summary>
        /// tutorial_powerUps and tutorials are separate rows; the singular and plural spellings are
        /// not interchangeable.
        /// </summary>
        public static string Keytutorial_powerUps = "tutorial_powerUps";
        public static string Keytutorials = "tutorials";
        /// <summary>
        /// The seven ui_popup_win_background_ keys differ only in their final suffix. Code that
        /// builds one from a suffix must produce one of these seven exact endings, or the lookup
        /// finds no row.
        /// </summary>
        public static string Keyui_popup_win_background_china = "ui_popup_win_background_china";
        public static string Keyui_popup_win_background_france = "ui_popup_win_background_france";
        public static string Keyui_popup_win_background_italy = "ui_popup_win_background_italy";
        public static string Keyui_popup_win_background_japan = "ui_popup_win_background_japan";
        public static string Keyui_popup_win_background_mexico = "ui_popup_win_background_mexico";
        public static string Keyui_popup_win_background_spain = "ui_popup_win_background_spain";
        public static string Keyui_popup_win_background_uk = "ui_popup_win_background_uk";
        /// <summary>
        /// win is a separate row from the ui_popup_win_background_ keys that begin with
        /// ui_popup_win.
        /// </summary>
        public static string Keywin = "win";
    }
}
