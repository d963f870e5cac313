/*
 * Holds the row keys of the ProductPack table as named static strings, so callers can pass a
 * member such as Keypp_live to ProductPackTable.GetByKey or TryGetByKey instead of a literal.
 * TableName is the name ProductPackTable gives its base constructor. There is no Fields section,
 * which matches the empty field map in ProductPackTable. The keys fall under the pc_, pp_, pr_ and
 * pvr_ prefixes.
 */
namespace ZalvaNex
{
	/// <summary>
	/// The members are static but not const, so they cannot be used as switch case labels or
	/// attribute arguments; compare against them with if statements or a dictionary.
	/// </summary>
	public static class ProductPackSchema
	{
		//Table Name
		public static string TableName = "ProductPack";

		//Keys
		public static string Keypc_continue_event = "pc_continue_event";

		/// <summary>
		/// The pc_continue keys, together with pc_continue_event, are spelled the same in
		/// ProductPriceSchema, so one key string can look up a row in ProductPackTable and,
		/// separately, in ProductPriceTable.
		/// </summary>
		public static string Keypc_continue01 = "pc_continue01";
		public static string Keypc_continue02 = "pc_continue02";
		public static string Keypc_continue03 = "pc_continue03";
		public static string Keypc_continue04 = "pc_continue04";
		/// <summary>
		/// Lookups use only the string value, so a member can be renamed freely, but changing a
		/// value means it no longer finds rows stored under the old key.
		/// </summary>
		public static string Keypp_1hLives = "pp_1hLives";
		public static string Keypp_24hLives = "pp_24hLives";
		public static string Keypp_2hLives = "pp_2hLives";
		public static string Keypp_30minLives = "pp_30minLives";
		public static string Keypp_3lives = "pp_3lives";
		public static string Keypp_5lives = "pp_5lives";
		public static string Keypp_6hLives = "pp_6hLives";
		/// <summary>
		/// pp_boosterButerfly is spelled the same way in ProductPriceSchema, so both schemas name
		/// the same key string.
		/// </summary>
		public static string Keypp_boosterBomb = "pp_boosterBomb";
		public static string Keypp_boosterButerfly = "pp_boosterButerfly";
		public static string Keypp_boosterMoves = "pp_boosterMoves";
		/// <summary>
		/// None of the pp_iap_ keys has a constant in ProductPriceSchema; the coin keys run from
		/// pp_iap_coins1 to pp_iap_coins6.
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
		public static string Keypp_iap_initialPack = "pp_iap_initialPack";
		public static string Keypp_iap_mixedpack_001 = "pp_iap_mixedpack_001";
		public static string Keypp_iap_perseverancepack_001 = "pp_iap_perseverancepack_001";
		public static string Keypp_iap_pupack_001 = "pp_iap_pupack_001";
		public static string Keypp_iap_smartpack_001 = "pp_iap_smartpack_001";
		public static string Keypp_iap_specialPack = "pp_iap_specialPack";
		public static string Keypp_iap_startedPack = "pp_iap_startedPack";
		public static string Keypp_iap_ultimatepack_001 = "pp_iap_ultimatepack_001";
		public static string Keypp_iap_valuepack_001 = "pp_iap_valuepack_001";
		public static string Keypp_iap_victoriouspack_001 = "pp_iap_victoriouspack_001";
		public static string Keypp_iap_welcomepack_001 = "pp_iap_welcomepack_001";
		/// <summary>
		/// pp_live and the three pp_powerup keys also exist in ProductPriceSchema; they differ from
		/// the p_powerUp keys in ProductPowerUpSchema in both prefix and the case of Up, so they
		/// name other rows.
		/// </summary>
		public static string Keypp_live = "pp_live";
		public static string Keypp_powerupExplosive = "pp_powerupExplosive";
		public static string Keypp_powerupHorizontal = "pp_powerupHorizontal";
		public static string Keypp_powerupVertical = "pp_powerupVertical";
		/// <summary>
		/// No pr_ key has a constant in ProductPriceSchema; chest keys use two-digit numbers,
		/// pr_chestLevel01 to 06 and pr_chestStar01 to 09.
		/// </summary>
		public static string Keypr_chestLevel01 = "pr_chestLevel01";
		public static string Keypr_chestLevel02 = "pr_chestLevel02";
		public static string Keypr_chestLevel03 = "pr_chestLevel03";
		public static string Keypr_chestLevel04 = "pr_chestLevel04";
		public static string Keypr_chestLevel05 = "pr_chestLevel05";
		public static string Keypr_chestLevel06 = "pr_chestLevel06";
		public static string Keypr_chestStar01 = "pr_chestStar01";
		public static string Keypr_chestStar02 = "pr_chestStar02";
		public static string Keypr_chestStar03 = "pr_chestStar03";
		public static string Keypr_chestStar04 = "pr_chestStar04";
		public static string Keypr_chestStar05 = "pr_chestStar05";
		public static string Keypr_chestStar06 = "pr_chestStar06";
		public static string Keypr_chestStar07 = "pr_chestStar07";
		public static string Keypr_chestStar08 = "pr_chestStar08";
		public static string Keypr_chestStar09 = "pr_chestStar09";
		public static string Keypr_event_default = "pr_event_default";
		public static string Keypr_facebookLogin = "pr_facebookLogin";
		/// <summary>
		/// Mission keys end in a single unpadded digit: butterfly 1 to 3, explosive 1 to 5, gold 1
		/// to 3 and lives 1 to 3. Code that builds a key from a number must not pad missions but
		/// must pad chests; for example, 3 gives pr_mission_gold3 but pr_chestStar03.
		/// </summary>
		public static string Keypr_mission_butterfly1 = "pr_mission_butterfly1";
		public static string Keypr_mission_butterfly2 = "pr_mission_butterfly2";
		public static string Keypr_mission_butterfly3 = "pr_mission_butterfly3";
		public static string Keypr_mission_explosive1 = "pr_mission_explosive1";
		public static string Keypr_mission_explosive2 = "pr_mission_explosive2";
		public static string Keypr_mission_explosive3 = "pr_mission_explosive3";
		public static string Keypr_mission_explosive4 = "pr_mission_explosive4";
		public static string Keypr_mission_explosive5 = "pr_mission_explosive5";
		public static string Keypr_mission_gold1 = "pr_mission_gold1";
		public static string Keypr_mission_gold2 = "pr_mission_gold2";
		public static string Keypr_mission_gold3 = "pr_mission_gold3";
		public static string Keypr_mission_lives1 = "pr_mission_lives1";
		public static string Keypr_mission_lives2 = "pr_mission_lives2";
		public static string Keypr_mission_lives3 = "pr_mission_lives3";
		public static string Keypr_rateApp = "pr_rateApp";
		/// <summary>
		/// Two recipe keys, pr_recipe_okonomiyaki and pr_recipe_sushi, put an underscore after
		/// recipe while the rest join the name directly, so a key built as pr_recipe plus a name
		/// fits only one of the two styles.
		/// </summary>
		public static string Keypr_recipe_okonomiyaki = "pr_recipe_okonomiyaki";
		public static string Keypr_recipe_sushi = "pr_recipe_sushi";
		public static string Keypr_recipeArtichoke = "pr_recipeArtichoke";
		public static string Keypr_recipeBullabesa = "pr_recipeBullabesa";
		public static string Keypr_recipeCaldoderes = "pr_recipeCaldoderes";
		public static string Keypr_recipeCaprese = "pr_recipeCaprese";
		public static string Keypr_recipeCerdoAgri = "pr_recipeCerdoAgri";
		public static string Keypr_recipeCharSiu = "pr_recipeCharSiu";
		public static string Keypr_recipeChopSuey = "pr_recipeChopSuey";
		/// <summary>
		/// pr_recipeCompleted shares the pr_recipe prefix, so matching recipe keys by prefix also
		/// picks it up.
		/// </summary>
		public static string Keypr_recipeCompleted = "pr_recipeCompleted";
		public static string Keypr_recipeEmpanada = "pr_recipeEmpanada";
		public static string Keypr_recipeFrijoles = "pr_recipeFrijoles";
		public static string Keypr_recipeGazpacho = "pr_recipeGazpacho";
		public static string Keypr_recipeIceCream = "pr_recipeIceCream";
		public static string Keypr_recipeLasagna = "pr_recipeLasagna";
		public static string Keypr_recipeMacaron = "pr_recipeMacaron";
		public static string Keypr_recipeMagret = "pr_recipeMagret";
		public static string Keypr_recipeMochi = "pr_recipeMochi";
		public static string Keypr_recipePaella = "pr_recipePaella";
		public static string Keypr_recipePandemuerto = "pr_recipePandemuerto";
		public static string Keypr_recipePate = "pr_recipePate";
		public static string Keypr_recipePizza = "pr_recipePizza";
		public static string Keypr_recipeQuiche = "pr_recipeQuiche";
		public static string Keypr_recipeRamen = "pr_recipeRamen";
		public static string Keypr_recipeRatatouille = "pr_recipeRatatouille";
		public static string Keypr_recipeRollito = "pr_recipeRollito";
		public static string Keypr_recipeSanbeiji = "pr_recipeSanbeiji";
		public static string Keypr_recipeSardinas = "pr_recipeSardinas";
		public static string Keypr_recipeSpaghetti = "pr_recipeSpaghetti";
		public static string Keypr_recipeTacos = "pr_recipeTacos";
		public static string Keypr_recipeTalla = "pr_recipeTalla";
		public static string Keypr_recipeTamal = "pr_recipeTamal";
		public static string Keypr_recipeTempura = "pr_recipeTempura";
		public static string Keypr_recipeTiramisu = "pr_recipeTiramisu";
		public static string Keypr_recipeTorrijas = "pr_recipeTorrijas";
		public static string Keypr_recipeTortilla = "pr_recipeTortilla";
		public static string Keypr_recipeYakitori = "pr_recipeYakitori";
		/// <summary>
		/// pvr_continue is the only pvr_ key and is not one of the pc_continue keys, so a prefix
		/// match on pc_ misses it.
		/// </summary>
		public static string Keypvr_continue = "pvr_continue";
	}
}
