/// <summary>
/// Holds achievement identifiers as string constants, one per achievement, each named achievement_
/// followed by a lowercase title. The class is static and holds no state or methods, so code can
/// refer to each identifier by name instead of repeating the literal. Because the fields are const,
/// their values are copied into calling code at compile time, so code compiled in another assembly
/// keeps the old value until it is rebuilt. Any field renamed or removed here breaks every caller
/// that names it.
/// </summary>
public static class GPGSIds
{
    public const string achievement_baby_steps = "<ACHIEVEMENT_ID_BABY_STEPS>";
    public const string achievement_practice_makes_perfect = "<ACHIEVEMENT_ID_PRACTICE_MAKES_PERFECT>";
    public const string achievement_so_cheesy = "<ACHIEVEMENT_ID_SO_CHEESY>";
    public const string achievement_boost_me_up = "<ACHIEVEMENT_ID_BOOST_ME_UP>";
    public const string achievement_michelin_star = "<ACHIEVEMENT_ID_MICHELIN_STAR>";
    public const string achievement_makings_of_a_chef = "<ACHIEVEMENT_ID_MAKINGS_OF_A_CHEF>";
    public const string achievement_aint_cheating = "<ACHIEVEMENT_ID_AINT_CHEATING>";
    public const string achievement_smart_fellow = "<ACHIEVEMENT_ID_SMART_FELLOW>";
    public const string achievement_blueberry_craze = "<ACHIEVEMENT_ID_BLUEBERRY_CRAZE>";
    public const string achievement_international_renown = "<ACHIEVEMENT_ID_INTERNATIONAL_RENOWN>";
    public const string achievement_strawberry_passion = "<ACHIEVEMENT_ID_STRAWBERRY_PASSION>";
    public const string achievement_living_encyclopedi = "<ACHIEVEMENT_ID_LIVING_ENCYCLOPEDI>";
    public const string achievement_traveler = "<ACHIEVEMENT_ID_TRAVELER>";
    public const string achievement_onions_have_so_many_layers = "<ACHIEVEMENT_ID_ONIONS_HAVE_SO_MANY_LAYERS>";
    public const string achievement_treasure_hunter = "<ACHIEVEMENT_ID_TREASURE_HUNTER>";
    public const string achievement_master_chef = "<ACHIEVEMENT_ID_MASTER_CHEF>";
    public const string achievement_aint_a_melon_like_watermelon = "<ACHIEVEMENT_ID_AINT_A_MELON_LIKE_WATERMELON>";
    public const string achievement_getting_proficient = "<ACHIEVEMENT_ID_GETTING_PROFICIENT>";
    public const string achievement_to_the_stars = "<ACHIEVEMENT_ID_TO_THE_STARS>";
}
