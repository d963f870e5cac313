/*
 * Holds the string keys for localized text as static fields, so other code names a text entry
 * through a member the compiler checks rather than through a bare literal. Every field after
 * TableName stores its own name with the leading Key removed: KeyBUTTONTEXT_QUIT holds
 * "BUTTONTEXT_QUIT", so field names and key strings map one to one. The class has no methods and
 * no other state. Every value is set by a static field initializer when the class is first used.
 * The keys fall into runs by prefix (BUTTONTEXT, HOMEBUTTON, LABELTEXT, TITLETEXT, TITTLETEXT,
 * TIPTEXT, DAILY_CHALLENGE, SPECIALOFFERTEXT, STORYTEXT, RECIPETEXT), and the prefix is always
 * part of the stored string.
 */
namespace ZalvaNex
{
    /// <summary>
    /// Because the class is static it cannot be instantiated, so every member is read through the
    /// type name, such as LocalizationKeySchema.KeyBUTTONTEXT_PLAY. All readers in the process
    /// share this one set of strings.
    /// </summary>
    public static class LocalizationKeySchema
    {
        /// <summary>
        /// Holds "LocalizationKey". It is the only field whose value is not its own name minus a
        /// Key prefix, so it is not one of the text keys, and nothing in this class reads it. Leave
        /// it out whenever the key fields are gathered as a group, or it will be mixed in with
        /// them.
        /// </summary>
        public static string TableName = "LocalizationKey";
        /// <summary>
        /// Every key field follows one pattern: the name is Key plus the exact key text, and the
        /// value is that text as a literal. When adding or renaming a key, change both halves
        /// together. Otherwise the field would hold another entry's key while its name still
        /// suggests the old one. The fields are static and not readonly, so an assignment anywhere
        /// at run time changes the key every later reader sees. The BUTTONTEXT run starts here and
        /// has 23 keys, ending at KeyBUTTONTEXT_POPUP_VIDEO_RETRY.
        /// </summary>
        public static string KeyBUTTONTEXT_QUIT =  "BUTTONTEXT_QUIT";
		/// <summary>
		/// C# refuses two fields with one name in the same class, so a duplicate key name fails at
		/// compile time. Since each value mirrors its field name, the values here are distinct
		/// strings as well.
		/// </summary>
		public static string KeyBUTTONTEXT_CONTINUE =  "BUTTONTEXT_CONTINUE";
		public static string KeyBUTTONTEXT_RESTART =  "BUTTONTEXT_RESTART";
		public static string KeyBUTTONTEXT_PLAY =  "BUTTONTEXT_PLAY";
		public static string KeyBUTTONTEXT_BUY =  "BUTTONTEXT_BUY";
		public static string KeyBUTTONTEXT_MORELIVES =  "BUTTONTEXT_MORELIVES";
		public static string KeyBUTTONTEXT_OPEN =  "BUTTONTEXT_OPEN";
		public static string KeyBUTTONTEXT_REFILL =  "BUTTONTEXT_REFILL";
		public static string KeyBUTTONTEXT_CLAIM =  "BUTTONTEXT_CLAIM";
		public static string KeyBUTTONTEXT_YES =  "BUTTONTEXT_YES";
		public static string KeyBUTTONTEXT_NO =  "BUTTONTEXT_NO";
		public static string KeyBUTTONTEXT_CANCEL =  "BUTTONTEXT_CANCEL";
		public static string KeyBUTTONTEXT_SKIP =  "BUTTONTEXT_SKIP";
		public static string KeyBUTTONTEXT_SEND =  "BUTTONTEXT_SEND";
		public static string KeyBUTTONTEXT_RETRY =  "BUTTONTEXT_RETRY";
		public static string KeyBUTTONTEXT_BACK =  "BUTTONTEXT_BACK";
		public static string KeyBUTTONTEXT_NEVER =  "BUTTONTEXT_NEVER";
		/// <summary>
		/// KeyBUTTONTEXT_LATER and KeyLABELTEXT_LATER further down hold "BUTTONTEXT_LATER" and
		/// "LABELTEXT_LATER". They share a final word but are two different strings, so each stands
		/// for its own entry. Picking the wrong one yields the other entry's text rather than an
		/// error.
		/// </summary>
		public static string KeyBUTTONTEXT_LATER =  "BUTTONTEXT_LATER";
		/// <summary>
		/// Digits inside a key are plain characters of the literal. KeyBUTTONTEXT_3MOVES and
		/// KeyBUTTONTEXT_5MOVES are two unrelated strings, and no number is read out of them in
		/// this class.
		/// </summary>
		public static string KeyBUTTONTEXT_3MOVES =  "BUTTONTEXT_3MOVES";
		public static string KeyBUTTONTEXT_5MOVES =  "BUTTONTEXT_5MOVES";
		public static string KeyBUTTONTEXT_ACCEPT =  "BUTTONTEXT_ACCEPT";
		public static string KeyBUTTONTEXT_BOOSTER_VIDEO =  "BUTTONTEXT_BOOSTER_VIDEO";
		/// <summary>
		/// Holds "BUTTONTEXT_POPUP_VIDEO_RETRY", a different string from KeyBUTTONTEXT_RETRY above.
		/// A shared ending does not make two keys interchangeable, so choose the field by its full
		/// name.
		/// </summary>
		public static string KeyBUTTONTEXT_POPUP_VIDEO_RETRY =  "BUTTONTEXT_POPUP_VIDEO_RETRY";
		/// <summary>
		/// HOMEBUTTON is a prefix of its own with five keys. It is not a BUTTONTEXT key, so
		/// anything that selects keys starting with "BUTTONTEXT_" will not include these.
		/// </summary>
		public static string KeyHOMEBUTTON_HOME =  "HOMEBUTTON_HOME";
		public static string KeyHOMEBUTTON_CHALLENGE =  "HOMEBUTTON_CHALLENGE";
		public static string KeyHOMEBUTTON_SAGA =  "HOMEBUTTON_SAGA";
		public static string KeyHOMEBUTTON_STORE =  "HOMEBUTTON_STORE";
		public static string KeyHOMEBUTTON_SOCIAL =  "HOMEBUTTON_SOCIAL";
		/// <summary>
		/// The LABELTEXT run is the largest, with 200 keys from here to KeyLABELTEXT_SPAGHETTI.
		/// Inside it, sub-runs carry further segments such as EVENT, WEEKLYEVENT, WC, MISSIONS and
		/// POPUP. Other keys sit among them with only one segment after the prefix.
		/// </summary>
		public static string KeyLABELTEXT_EEUU =  "LABELTEXT_EEUU";
		public static string KeyLABELTEXT_CHINA =  "LABELTEXT_CHINA";
		/// <summary>
		/// The same two words appear in both orders. This key holds "LABELTEXT_EVENT_WEEKLY", while
		/// the keys from KeyLABELTEXT_WEEKLYEVENT_DESCRIPTION on begin "LABELTEXT_WEEKLYEVENT_". A
		/// prefix match on one spelling misses the other.
		/// </summary>
		public static string KeyLABELTEXT_EVENT_WEEKLY =  "LABELTEXT_EVENT_WEEKLY";
		public static string KeyLABELTEXT_EVENT_WEEKEND =  "LABELTEXT_EVENT_WEEKEND";
		public static string KeyLABELTEXT_EVENT_WEEKEND_DESCRIPTION =  "LABELTEXT_EVENT_WEEKEND_DESCRIPTION";
		public static string KeyLABELTEXT_EVENT_WEEKEND_WIN =  "LABELTEXT_EVENT_WEEKEND_WIN";
		public static string KeyLABELTEXT_EVENT_TIMERTILL =  "LABELTEXT_EVENT_TIMERTILL";
		public static string KeyLABELTEXT_EVENT_TIMERTO =  "LABELTEXT_EVENT_TIMERTO";
		public static string KeyLABELTEXT_EVENT_TIME =  "LABELTEXT_EVENT_TIME";
		public static string KeyLABELTEXT_EVENT_COMPLETED =  "LABELTEXT_EVENT_COMPLETED";
		public static string KeyLABELTEXT_EVENT_EXCLUSIVERECIPE =  "LABELTEXT_EVENT_EXCLUSIVERECIPE";
		public static string KeyLABELTEXT_EVENT_POPUP_AVAILABLE =  "LABELTEXT_EVENT_POPUP_AVAILABLE";
		public static string KeyLABELTEXT_EVENT_POPUP_PREVIEW =  "LABELTEXT_EVENT_POPUP_PREVIEW";
		/// <summary>
		/// "LABELTEXT_EVENT_POPUP_RESTART" differs from "LABELTEXT_POPUP_RESTART", held by
		/// KeyLABELTEXT_POPUP_RESTART further down, only by its EVENT segment. They are separate
		/// strings, and renaming one leaves the other as it was.
		/// </summary>
		public static string KeyLABELTEXT_EVENT_POPUP_RESTART =  "LABELTEXT_EVENT_POPUP_RESTART";
		public static string KeyLABELTEXT_WEEKLYEVENT_DESCRIPTION =  "LABELTEXT_WEEKLYEVENT_DESCRIPTION";
		public static string KeyLABELTEXT_WEEKLYEVENT_FACEBOOK =  "LABELTEXT_WEEKLYEVENT_FACEBOOK";
		public static string KeyLABELTEXT_WEEKLYEVENT_OBJECTIVEOFFLINE =  "LABELTEXT_WEEKLYEVENT_OBJECTIVEOFFLINE";
		public static string KeyLABELTEXT_WEEKLYEVENT_OBJECTIVEONLINE =  "LABELTEXT_WEEKLYEVENT_OBJECTIVEONLINE";
		public static string KeyLABELTEXT_WC_COLLECT =  "LABELTEXT_WC_COLLECT";
		public static string KeyLABELTEXT_WC_PREPARE =  "LABELTEXT_WC_PREPARE";
		public static string KeyLABELTEXT_WC_RESCUECOAL =  "LABELTEXT_WC_RESCUECOAL";
		public static string KeyLABELTEXT_WC_TOPSPACES =  "LABELTEXT_WC_TOPSPACES";
		public static string KeyLABELTEXT_STARTEDPACK =  "LABELTEXT_STARTEDPACK";
		/// <summary>
		/// KeyLABELTEXT_USA and KeyLABELTEXT_EEUU near the top of this run hold different strings.
		/// Each therefore names its own entry, and removing either leaves the other unaffected.
		/// </summary>
		public static string KeyLABELTEXT_USA =  "LABELTEXT_USA";
		public static string KeyLABELTEXT_UK =  "LABELTEXT_UK";
		public static string KeyLABELTEXT_TOKIO =  "LABELTEXT_TOKIO";
		public static string KeyLABELTEXT_PARIS =  "LABELTEXT_PARIS";
		public static string KeyLABELTEXT_MEXICO =  "LABELTEXT_MEXICO";
		public static string KeyLABELTEXT_ROME =  "LABELTEXT_ROME";
		public static string KeyLABELTEXT_SPAIN =  "LABELTEXT_SPAIN";
		public static string KeyLABELTEXT_COMMINGSOON =  "LABELTEXT_COMMINGSOON";
		public static string KeyLABELTEXT_MISSIONS =  "LABELTEXT_MISSIONS";
		public static string KeyLABELTEXT_MISSIONS_DESCRIPTION =  "LABELTEXT_MISSIONS_DESCRIPTION";
		public static string KeyLABELTEXT_MISSIONS_LOCKED =  "LABELTEXT_MISSIONS_LOCKED";
		public static string KeyLABELTEXT_MISSIONS_NEWMISSIONIN =  "LABELTEXT_MISSIONS_NEWMISSIONIN";
		public static string KeyLABELTEXT_DAILYCHALLENGE_DESCRIPTION =  "LABELTEXT_DAILYCHALLENGE_DESCRIPTION";
		public static string KeyLABELTEXT_NOMOREMISSIONS =  "LABELTEXT_NOMOREMISSIONS";
		public static string KeyLABELTEXT_NOMORERECIPES =  "LABELTEXT_NOMORERECIPES";
		public static string KeyLABELTEXT_HARDLEVEL =  "LABELTEXT_HARDLEVEL";
		public static string KeyLABELTEXT_DAILYREWARD =  "LABELTEXT_DAILYREWARD";
		public static string KeyLABELTEXT_VIDEOREWARD =  "LABELTEXT_VIDEOREWARD";
		public static string KeyLABELTEXT_REWARD =  "LABELTEXT_REWARD";
		public static string KeyLABELTEXT_VIDEOWATCHED =  "LABELTEXT_VIDEOWATCHED";
		/// <summary>
		/// The same last word occurs under several prefixes, as with this key and KeyTIPTEXT_COINS
		/// later. The prefix is stored in the value, so "LABELTEXT_COINS" and "TIPTEXT_COINS" are
		/// different keys.
		/// </summary>
		public static string KeyLABELTEXT_COINS =  "LABELTEXT_COINS";
		public static string KeyLABELTEXT_SPECIALPACK =  "LABELTEXT_SPECIALPACK";
		public static string KeyLABELTEXT_OFFER =  "LABELTEXT_OFFER";
		public static string KeyLABELTEXT_INFINITELIVES =  "LABELTEXT_INFINITELIVES";
		public static string KeyLABELTEXT_CONNECT =  "LABELTEXT_CONNECT";
		public static string KeyLABELTEXT_DISCONNECT =  "LABELTEXT_DISCONNECT";
		public static string KeyLABELTEXT_NEXTLEVEL =  "LABELTEXT_NEXTLEVEL";
		public static string KeyLABELTEXT_LOADING =  "LABELTEXT_LOADING";
		public static string KeyLABELTEXT_LATER =  "LABELTEXT_LATER";
		public static string KeyLABELTEXT_MINUTES =  "LABELTEXT_MINUTES";
		/// <summary>
		/// Holds "LABELTEXT_RES". RECIPETEXT_INGREDIENTS_RES and RECIPETEXT_SCRIPT_RES near the end
		/// share the last segment, but each is written out in full. None of the three is built from
		/// another.
		/// </summary>
		public static string KeyLABELTEXT_RES =  "LABELTEXT_RES";
		public static string KeyLABELTEXT_GETMORESTARS =  "LABELTEXT_GETMORESTARS";
		public static string KeyLABELTEXT_FULL =  "LABELTEXT_FULL";
		public static string KeyLABELTEXT_LEVELREWARD =  "LABELTEXT_LEVELREWARD";
		public static string KeyLABELTEXT_UNLOCK_AT =  "LABELTEXT_UNLOCK_AT";
		public static string KeyLABELTEXT_WATCH_VIDEO =  "LABELTEXT_WATCH_VIDEO";
		public static string KeyLABELTEXT_STARREWARD =  "LABELTEXT_STARREWARD";
		public static string KeyLABELTEXT_SCORE =  "LABELTEXT_SCORE";
		/// <summary>
		/// Long and short forms both appear in this stretch. Appending "_DESCRIPTION" to
		/// "LABELTEXT_EXPLOSIVEPOWERUP" gives a string that no field holds. The existing
		/// description key is "LABELTEXT_EXPLOSIVEPU_DESCRIPTION", with PU in place of POWERUP. The
		/// horizontal and vertical keys follow the same split.
		/// </summary>
		public static string KeyLABELTEXT_EXPLOSIVEPOWERUP =  "LABELTEXT_EXPLOSIVEPOWERUP";
		public static string KeyLABELTEXT_HORIZONTALPOWERUP =  "LABELTEXT_HORIZONTALPOWERUP";
		public static string KeyLABELTEXT_VERTICALPOWERUP =  "LABELTEXT_VERTICALPOWERUP";
		public static string KeyLABELTEXT_MOVESBO_DESCRIPTION =  "LABELTEXT_MOVESBO_DESCRIPTION";
		public static string KeyLABELTEXT_EXPLOSIVEBO_DESCRIPTION =  "LABELTEXT_EXPLOSIVEBO_DESCRIPTION";
		public static string KeyLABELTEXT_BUTTERFLYBO_DESCRIPTION =  "LABELTEXT_BUTTERFLYBO_DESCRIPTION";
		public static string KeyLABELTEXT_EXPLOSIVEPU_DESCRIPTION =  "LABELTEXT_EXPLOSIVEPU_DESCRIPTION";
		public static string KeyLABELTEXT_HORIZONTALPU_DESCRIPTION =  "LABELTEXT_HORIZONTALPU_DESCRIPTION";
		public static string KeyLABELTEXT_VERTICALPU_DESCRIPTION =  "LABELTEXT_VERTICALPU_DESCRIPTION";
		public static string KeyLABELTEXT_LOCKED =  "LABELTEXT_LOCKED";
		/// <summary>
		/// KeyLABELTEXT_FRIJOLES sits away from the run of dish names that starts at
		/// KeyLABELTEXT_BEEFWELLINGTON. Its RECIPETEXT_INGREDIENTS_FRIJOLES and
		/// RECIPETEXT_SCRIPT_FRIJOLES counterparts are separate fields. Deleting one of the three
		/// leaves the other two in place.
		/// </summary>
		public static string KeyLABELTEXT_FRIJOLES =  "LABELTEXT_FRIJOLES";
		public static string KeyLABELTEXT_AREYOUSURE =  "LABELTEXT_AREYOUSURE";
		public static string KeyLABELTEXT_BOOSTERMOVES =  "LABELTEXT_BOOSTERMOVES";
		public static string KeyLABELTEXT_BOOSTEREXPLOSIVES =  "LABELTEXT_BOOSTEREXPLOSIVES";
		public static string KeyLABELTEXT_BOOSTERBUTTERFLY =  "LABELTEXT_BOOSTERBUTTERFLY";
		public static string KeyLABELTEXT_FPSMODE =  "LABELTEXT_FPSMODE";
		public static string KeyLABELTEXT_POWER_SAVE_MODE =  "LABELTEXT_POWER_SAVE_MODE";
		public static string KeyLABELTEXT_NEWCOUNTRIESSOON =  "LABELTEXT_NEWCOUNTRIESSOON";
		public static string KeyLABELTEXT_SFX =  "LABELTEXT_SFX";
		public static string KeyLABELTEXT_MUSIC =  "LABELTEXT_MUSIC";
		public static string KeyLABELTEXT_MOVES =  "LABELTEXT_MOVES";
		public static string KeyLABELTEXT_AVAILABLEIN =  "LABELTEXT_AVAILABLEIN";
		public static string KeyLABELTEXT_FREEUSE =  "LABELTEXT_FREEUSE";
		public static string KeyLABELTEXT_FREE =  "LABELTEXT_FREE";
		public static string KeyLABELTEXT_VIEWRECIPE =  "LABELTEXT_VIEWRECIPE";
		public static string KeyLABELTEXT_LIVES =  "LABELTEXT_LIVES";
		public static string KeyLABELTEXT_BOOSTERS =  "LABELTEXT_BOOSTERS";
		public static string KeyLABELTEXT_CONNECTION_STORE =  "LABELTEXT_CONNECTION_STORE";
		public static string KeyLABELTEXT_LOGOUT =  "LABELTEXT_LOGOUT";
		public static string KeyLABELTEXT_BOOSTER_INFO_MOVES =  "LABELTEXT_BOOSTER_INFO_MOVES";
		public static string KeyLABELTEXT_BOOSTER_INFO_EXPLOSIVE =  "LABELTEXT_BOOSTER_INFO_EXPLOSIVE";
		public static string KeyLABELTEXT_BOOSTER_INFO_BUTTERFLY =  "LABELTEXT_BOOSTER_INFO_BUTTERFLY";
		/// <summary>
		/// From here to KeyLABELTEXT_POPUP_TUTORIAL_WCSPACES, each key has POPUP after the
		/// LABELTEXT prefix. Several have a twin under TITLETEXT with the same tail:
		/// "LABELTEXT_POPUP_QUITGAME" and "TITLETEXT_POPUP_QUITGAME" are one such pair. The two
		/// strings are independent, so renaming one does not rename the other.
		/// </summary>
		public static string KeyLABELTEXT_POPUP_RATE =  "LABELTEXT_POPUP_RATE";
		public static string KeyLABELTEXT_POPUP_DAILYQUEST_CONTINUE =  "LABELTEXT_POPUP_DAILYQUEST_CONTINUE";
		public static string KeyLABELTEXT_POPUP_CONFIRMATION =  "LABELTEXT_POPUP_CONFIRMATION";
		public static string KeyLABELTEXT_POPUP_QUITGAME =  "LABELTEXT_POPUP_QUITGAME";
		public static string KeyLABELTEXT_POPUP_EXIT =  "LABELTEXT_POPUP_EXIT";
		public static string KeyLABELTEXT_POPUP_CONTINUE =  "LABELTEXT_POPUP_CONTINUE";
		public static string KeyLABELTEXT_POPUP_QUITLEVEL =  "LABELTEXT_POPUP_QUITLEVEL";
		public static string KeyLABELTEXT_POPUP_RESTART =  "LABELTEXT_POPUP_RESTART";
		public static string KeyLABELTEXT_POPUP_RESTARTLEVEL =  "LABELTEXT_POPUP_RESTARTLEVEL";
		public static string KeyLABELTEXT_POPUP_STARREWARD_NOTREACHED =  "LABELTEXT_POPUP_STARREWARD_NOTREACHED";
		public static string KeyLABELTEXT_POPUP_LEVELREWARD_NOTREACHED =  "LABELTEXT_POPUP_LEVELREWARD_NOTREACHED";
		/// <summary>
		/// The thirteen keys from here to the SYNCPREVIOUS key share every segment up to their last
		/// word and differ only in the suffix. A shorter key's value is the start of some longer
		/// ones: the SYNC value is a prefix of the SYNCLEVEL and SYNCKEEP values. Only an exact
		/// string comparison tells them apart.
		/// </summary>
		public static string KeyLABELTEXT_POPUP_FACEBOOKLOGIN =  "LABELTEXT_POPUP_FACEBOOKLOGIN";
		public static string KeyLABELTEXT_POPUP_FACEBOOKLOGOUT =  "LABELTEXT_POPUP_FACEBOOKLOGOUT";
		public static string KeyLABELTEXT_POPUP_FACEBOOKCONNECTING =  "LABELTEXT_POPUP_FACEBOOKCONNECTING";
		public static string KeyLABELTEXT_POPUP_FACEBOOKFAILED =  "LABELTEXT_POPUP_FACEBOOKFAILED";
		public static string KeyLABELTEXT_POPUP_FACEBOOKSUCCESS =  "LABELTEXT_POPUP_FACEBOOKSUCCESS";
		public static string KeyLABELTEXT_POPUP_FACEBOOKSUCCESSPROGRESS =  "LABELTEXT_POPUP_FACEBOOKSUCCESSPROGRESS";
		public static string KeyLABELTEXT_POPUP_FACEBOOKSYNC =  "LABELTEXT_POPUP_FACEBOOKSYNC";
		public static string KeyLABELTEXT_POPUP_FACEBOOKSYNCLEVEL =  "LABELTEXT_POPUP_FACEBOOKSYNCLEVEL";
		public static string KeyLABELTEXT_POPUP_FACEBOOKSYNCKEEP =  "LABELTEXT_POPUP_FACEBOOKSYNCKEEP";
		public static string KeyLABELTEXT_POPUP_FACEBOOKSYNCCURRENT =  "LABELTEXT_POPUP_FACEBOOKSYNCCURRENT";
		public static string KeyLABELTEXT_POPUP_FACEBOOKSYNCLOAD =  "LABELTEXT_POPUP_FACEBOOKSYNCLOAD";
		public static string KeyLABELTEXT_POPUP_FACEBOOKSYNCCOIN =  "LABELTEXT_POPUP_FACEBOOKSYNCCOIN";
		public static string KeyLABELTEXT_POPUP_FACEBOOKSYNCPREVIOUS =  "LABELTEXT_POPUP_FACEBOOKSYNCPREVIOUS";
		public static string KeyLABELTEXT_POPUP_FORM =  "LABELTEXT_POPUP_FORM";
		public static string KeyLABELTEXT_POPUP_NOCOINS =  "LABELTEXT_POPUP_NOCOINS";
		public static string KeyLABELTEXT_POPUP_BUYLIVES =  "LABELTEXT_POPUP_BUYLIVES";
		public static string KeyLABELTEXT_POPUP_ZONEUNLOCK =  "LABELTEXT_POPUP_ZONEUNLOCK";
		/// <summary>
		/// The plain NOMORELEVELS key and its _SAGA and _CHALLENGE forms are three distinct
		/// strings. No suffix is ever appended in this class, so each variant needs its own field.
		/// </summary>
		public static string KeyLABELTEXT_POPUP_NOMORELEVELS =  "LABELTEXT_POPUP_NOMORELEVELS";
		public static string KeyLABELTEXT_POPUP_NOMORELEVELS_SAGA =  "LABELTEXT_POPUP_NOMORELEVELS_SAGA";
		public static string KeyLABELTEXT_POPUP_NOMORELEVELS_CHALLENGE =  "LABELTEXT_POPUP_NOMORELEVELS_CHALLENGE";
		public static string KeyLABELTEXT_POPUP_ADDBOOSTER =  "LABELTEXT_POPUP_ADDBOOSTER";
		public static string KeyLABELTEXT_POPUP_DOUBLE_REWARD =  "LABELTEXT_POPUP_DOUBLE_REWARD";
		public static string KeyLABELTEXT_POPUP_YOUDIDIT =  "LABELTEXT_POPUP_YOUDIDIT";
		/// <summary>
		/// The trailing digits, including the leading zero, belong to the literal as written.
		/// "LABELTEXT_POPUP_NEWUP_036" is not equal to a string built by formatting the number 36
		/// without padding.
		/// </summary>
		public static string KeyLABELTEXT_POPUP_NEWUP_036 =  "LABELTEXT_POPUP_NEWUP_036";
		public static string KeyLABELTEXT_POPUP_NEWDOWN_037 =  "LABELTEXT_POPUP_NEWDOWN_037";
		public static string KeyLABELTEXT_POPUP_LOSEPROGRESS =  "LABELTEXT_POPUP_LOSEPROGRESS";
		public static string KeyLABELTEXT_POPUP_LOSE_DESCRIPTION =  "LABELTEXT_POPUP_LOSE_DESCRIPTION";
		public static string KeyLABELTEXT_POPUP_THANKS =  "LABELTEXT_POPUP_THANKS";
		public static string KeyLABELTEXT_POPUP_RATE_IT =  "LABELTEXT_POPUP_RATE_IT";
		public static string KeyLABELTEXT_POPUP_VIDEO_ERROR =  "LABELTEXT_POPUP_VIDEO_ERROR";
		public static string KeyLABELTEXT_POPUP_RANKING_CONNECTTEXT =  "LABELTEXT_POPUP_RANKING_CONNECTTEXT";
		public static string KeyLABELTEXT_POPUP_PARTYTIME =  "LABELTEXT_POPUP_PARTYTIME";
		/// <summary>
		/// Eleven tutorial keys follow, sorted alphabetically by their last segment from BUTTERFLY
		/// to WCSPACES. The class as a whole is not sorted, so this ordering holds only inside this
		/// run.
		/// </summary>
		public static string KeyLABELTEXT_POPUP_TUTORIAL_BUTTERFLY =  "LABELTEXT_POPUP_TUTORIAL_BUTTERFLY";
		public static string KeyLABELTEXT_POPUP_TUTORIAL_EXPLOSIVE =  "LABELTEXT_POPUP_TUTORIAL_EXPLOSIVE";
		public static string KeyLABELTEXT_POPUP_TUTORIAL_EXPLOSIVEPU =  "LABELTEXT_POPUP_TUTORIAL_EXPLOSIVEPU";
		public static string KeyLABELTEXT_POPUP_TUTORIAL_HORIZONTALPU =  "LABELTEXT_POPUP_TUTORIAL_HORIZONTALPU";
		public static string KeyLABELTEXT_POPUP_TUTORIAL_ICEBLOCK =  "LABELTEXT_POPUP_TUTORIAL_ICEBLOCK";
		public static string KeyLABELTEXT_POPUP_TUTORIAL_MIMETIC =  "LABELTEXT_POPUP_TUTORIAL_MIMETIC";
		public static string KeyLABELTEXT_POPUP_TUTORIAL_REBOUND =  "LABELTEXT_POPUP_TUTORIAL_REBOUND";
		public static string KeyLABELTEXT_POPUP_TUTORIAL_SHOOT =  "LABELTEXT_POPUP_TUTORIAL_SHOOT";
		public static string KeyLABELTEXT_POPUP_TUTORIAL_VERTICALPU =  "LABELTEXT_POPUP_TUTORIAL_VERTICALPU";
		public static string KeyLABELTEXT_POPUP_TUTORIAL_WCRESCUE =  "LABELTEXT_POPUP_TUTORIAL_WCRESCUE";
		public static string KeyLABELTEXT_POPUP_TUTORIAL_WCSPACES =  "LABELTEXT_POPUP_TUTORIAL_WCSPACES";
		/// <summary>
		/// From here to the end of the LABELTEXT run the keys are mostly dish names.
		/// KeyLABELTEXT_CONNECTING and KeyLABELTEXT_DAILYQUEST sit inside the run, so it is not a
		/// list of one kind of entry. Every name used in the RECIPETEXT_SCRIPT run at the bottom
		/// has a LABELTEXT key somewhere above.
		/// </summary>
		public static string KeyLABELTEXT_BEEFWELLINGTON =  "LABELTEXT_BEEFWELLINGTON";
		public static string KeyLABELTEXT_SHEPERDSPIE =  "LABELTEXT_SHEPERDSPIE";
		public static string KeyLABELTEXT_TAMAL =  "LABELTEXT_TAMAL";
		public static string KeyLABELTEXT_PAELLA =  "LABELTEXT_PAELLA";
		public static string KeyLABELTEXT_CHICKENPOTPIE =  "LABELTEXT_CHICKENPOTPIE";
		public static string KeyLABELTEXT_CONNECTING =  "LABELTEXT_CONNECTING";
		public static string KeyLABELTEXT_DAILYQUEST =  "LABELTEXT_DAILYQUEST";
		public static string KeyLABELTEXT_BULLABESA =  "LABELTEXT_BULLABESA";
		public static string KeyLABELTEXT_ESCARGOTS =  "LABELTEXT_ESCARGOTS";
		public static string KeyLABELTEXT_PIZZA =  "LABELTEXT_PIZZA";
		public static string KeyLABELTEXT_SUSHI =  "LABELTEXT_SUSHI";
		public static string KeyLABELTEXT_TIRAMISU =  "LABELTEXT_TIRAMISU";
		public static string KeyLABELTEXT_SPRINGROLLS =  "LABELTEXT_SPRINGROLLS";
		public static string KeyLABELTEXT_SARDINAS =  "LABELTEXT_SARDINAS";
		public static string KeyLABELTEXT_FRIEDICECREAM =  "LABELTEXT_FRIEDICECREAM";
		public static string KeyLABELTEXT_CORNISHPASTIES =  "LABELTEXT_CORNISHPASTIES";
		public static string KeyLABELTEXT_BAKEWELLPUDDING =  "LABELTEXT_BAKEWELLPUDDING";
		public static string KeyLABELTEXT_CLAMCHOWDER =  "LABELTEXT_CLAMCHOWDER";
		public static string KeyLABELTEXT_KEDGEREE =  "LABELTEXT_KEDGEREE";
		public static string KeyLABELTEXT_SCOTCHBROTH =  "LABELTEXT_SCOTCHBROTH";
		public static string KeyLABELTEXT_EMPANADA =  "LABELTEXT_EMPANADA";
		public static string KeyLABELTEXT_PANDEMUERTO =  "LABELTEXT_PANDEMUERTO";
		public static string KeyLABELTEXT_TORTILLA =  "LABELTEXT_TORTILLA";
		public static string KeyLABELTEXT_QUICHE =  "LABELTEXT_QUICHE";
		public static string KeyLABELTEXT_TACO =  "LABELTEXT_TACO";
		public static string KeyLABELTEXT_CHOPSUEY =  "LABELTEXT_CHOPSUEY";
		public static string KeyLABELTEXT_YAKISOBA =  "LABELTEXT_YAKISOBA";
		public static string KeyLABELTEXT_SWEETANDSOURPORK =  "LABELTEXT_SWEETANDSOURPORK";
		public static string KeyLABELTEXT_TEMPURA =  "LABELTEXT_TEMPURA";
		public static string KeyLABELTEXT_RAMEN =  "LABELTEXT_RAMEN";
		public static string KeyLABELTEXT_KARAGE =  "LABELTEXT_KARAGE";
		public static string KeyLABELTEXT_MOCHI =  "LABELTEXT_MOCHI";
		public static string KeyLABELTEXT_OKONOMIYAKI =  "LABELTEXT_OKONOMIYAKI";
		public static string KeyLABELTEXT_TAIYAKI =  "LABELTEXT_TAIYAKI";
		public static string KeyLABELTEXT_TAKOYAKI =  "LABELTEXT_TAKOYAKI";
		public static string KeyLABELTEXT_YAKITORI =  "LABELTEXT_YAKITORI";
		public static string KeyLABELTEXT_BUFFALOWINGS =  "LABELTEXT_BUFFALOWINGS";
		public static string KeyLABELTEXT_LOUISIANARIBS =  "LABELTEXT_LOUISIANARIBS";
		public static string KeyLABELTEXT_CHARSIU =  "LABELTEXT_CHARSIU";
		public static string KeyLABELTEXT_SANBEIJI =  "LABELTEXT_SANBEIJI";
		public static string KeyLABELTEXT_RATATOUILLE =  "LABELTEXT_RATATOUILLE";
		public static string KeyLABELTEXT_GAZPACHO =  "LABELTEXT_GAZPACHO";
		public static string KeyLABELTEXT_TORRIJAS =  "LABELTEXT_TORRIJAS";
		public static string KeyLABELTEXT_MACARON =  "LABELTEXT_MACARON";
		public static string KeyLABELTEXT_LASAGNA =  "LABELTEXT_LASAGNA";
		public static string KeyLABELTEXT_CAPRESE =  "LABELTEXT_CAPRESE";
		public static string KeyLABELTEXT_MAGRET =  "LABELTEXT_MAGRET";
		public static string KeyLABELTEXT_TALLA =  "LABELTEXT_TALLA";
		public static string KeyLABELTEXT_ARTICHOKE =  "LABELTEXT_ARTICHOKE";
		public static string KeyLABELTEXT_BROWNIE =  "LABELTEXT_BROWNIE";
		public static string KeyLABELTEXT_GREENTOMATOES =  "LABELTEXT_GREENTOMATOES";
		public static string KeyLABELTEXT_PATE =  "LABELTEXT_PATE";
		public static string KeyLABELTEXT_SPAGHETTI =  "LABELTEXT_SPAGHETTI";
		/// <summary>
		/// The TITLETEXT run has 35 keys, ending at KeyTITLETEXT_POPUP_VIDEO_ERROR. Many repeat a
		/// LABELTEXT tail, such as EVENT_WEEKEND and POPUP_NOCOINS. The prefix keeps each title key
		/// distinct from its label twin.
		/// </summary>
		public static string KeyTITLETEXT_POPUP_PRELEVEL =  "TITLETEXT_POPUP_PRELEVEL";
		public static string KeyTITLETEXT_POPUP_PAUSE =  "TITLETEXT_POPUP_PAUSE";
		public static string KeyTITLETEXT_POPUP_SETTINGS =  "TITLETEXT_POPUP_SETTINGS";
		public static string KeyTITLETEXT_POPUP_RECIPEBOOK =  "TITLETEXT_POPUP_RECIPEBOOK";
		public static string KeyTITLETEXT_POPUP_TUTORIAL =  "TITLETEXT_POPUP_TUTORIAL";
		public static string KeyTITLETEXT_POPUP_STORE =  "TITLETEXT_POPUP_STORE";
		public static string KeyTITLETEXT_WEEKLYEVENT =  "TITLETEXT_WEEKLYEVENT";
		public static string KeyTITLETEXT_EVENT_WEEKEND =  "TITLETEXT_EVENT_WEEKEND";
		public static string KeyTITLETEXT_EVENT_WEEKEND_WIN =  "TITLETEXT_EVENT_WEEKEND_WIN";
		public static string KeyTITLETEXT_EVENTS =  "TITLETEXT_EVENTS";
		public static string KeyTITLETEXT_SPECIALOFFER =  "TITLETEXT_SPECIALOFFER";
		public static string KeyTITLETEXT_CHALLENGE =  "TITLETEXT_CHALLENGE";
		public static string KeyTITLETEXT_SOCIAL =  "TITLETEXT_SOCIAL";
		public static string KeyTITLETEXT_DAILY_CHALLENGE =  "TITLETEXT_DAILY_CHALLENGE";
		public static string KeyTITLETEXT_LEVELREWARD =  "TITLETEXT_LEVELREWARD";
		public static string KeyTITLETEXT_POPUP_LEVELREWARD_NOTREACHED =  "TITLETEXT_POPUP_LEVELREWARD_NOTREACHED";
		public static string KeyTITLETEXT_POPUP_STARREWARD_NOTREACHED =  "TITLETEXT_POPUP_STARREWARD_NOTREACHED";
		public static string KeyTITLETEXT_POPUP_NEW =  "TITLETEXT_POPUP_NEW";
		public static string KeyTITLETEXT_POPUP_QUITGAME =  "TITLETEXT_POPUP_QUITGAME";
		public static string KeyTITLETEXT_POPUP_QUITLEVEL =  "TITLETEXT_POPUP_QUITLEVEL";
		public static string KeyTITLETEXT_POPUP_RESTARTLEVEL =  "TITLETEXT_POPUP_RESTARTLEVEL";
		public static string KeyTITLETEXT_POPUP_EXIT =  "TITLETEXT_POPUP_EXIT";
		public static string KeyTITLETEXT_POPUP_CONTINUE =  "TITLETEXT_POPUP_CONTINUE";
		public static string KeyTITLETEXT_POPUP_WIN =  "TITLETEXT_POPUP_WIN";
		public static string KeyTITLETEXT_POPUP_LOSE =  "TITLETEXT_POPUP_LOSE";
		public static string KeyTITLETEXT_POPUP_DOUBLE_REWARD =  "TITLETEXT_POPUP_DOUBLE_REWARD";
		/// <summary>
		/// This FAILED title key has a counterpart under the TITTLETEXT prefix further down. The
		/// two values differ only in that prefix, so they are two separate keys, and changing one
		/// has no effect on the other.
		/// </summary>
		public static string KeyTITLETEXT_POPUP_FACEBOOKFAILED =  "TITLETEXT_POPUP_FACEBOOKFAILED";
		public static string KeyTITLETEXT_POPUP_FACEBOOKLOGIN =  "TITLETEXT_POPUP_FACEBOOKLOGIN";
		public static string KeyTITLETEXT_POPUP_FACEBOOKLOGOUT =  "TITLETEXT_POPUP_FACEBOOKLOGOUT";
		public static string KeyTITLETEXT_POPUP_FACEBOOKSUCCESS =  "TITLETEXT_POPUP_FACEBOOKSUCCESS";
		public static string KeyTITLETEXT_POPUP_NOCOINS =  "TITLETEXT_POPUP_NOCOINS";
		public static string KeyTITLETEXT_POPUP_BUYLIVES =  "TITLETEXT_POPUP_BUYLIVES";
		public static string KeyTITLETEXT_POPUP_ZONEUNLOCK =  "TITLETEXT_POPUP_ZONEUNLOCK";
		public static string KeyTITLETEXT_POPUP_NOMORELEVELS =  "TITLETEXT_POPUP_NOMORELEVELS";
		public static string KeyTITLETEXT_POPUP_VIDEO_ERROR =  "TITLETEXT_POPUP_VIDEO_ERROR";
		/// <summary>
		/// A ten-key run uses the prefix TITTLETEXT, a different string from TITLETEXT. Selecting
		/// keys that start with "TITLETEXT_" does not reach these. A new key meant to join this run
		/// must use this exact spelling.
		/// </summary>
		public static string KeyTITTLETEXT_POPUP_FORM =  "TITTLETEXT_POPUP_FORM";
		public static string KeyTITTLETEXT_POPUP_COMMENT =  "TITTLETEXT_POPUP_COMMENT";
		public static string KeyTITTLETEXT_POPUP_RATE =  "TITTLETEXT_POPUP_RATE";
		public static string KeyTITTLETEXT_POPUP_RANKING =  "TITTLETEXT_POPUP_RANKING";
		public static string KeyTITTLETEXT_POPUP_RANKING_WORLD =  "TITTLETEXT_POPUP_RANKING_WORLD";
		public static string KeyTITTLETEXT_POPUP_RANKING_FRIENDS =  "TITTLETEXT_POPUP_RANKING_FRIENDS";
		public static string KeyTITTLETEXT_POPUP_FACEBOOKFAILED =  "TITTLETEXT_POPUP_FACEBOOKFAILED";
		public static string KeyTITTLETEXT_POPUP_FACEBOOKSYNC =  "TITTLETEXT_POPUP_FACEBOOKSYNC";
		public static string KeyTITTLETEXT_POPUP_CREDITS =  "TITTLETEXT_POPUP_CREDITS";
		/// <summary>
		/// Holds "TITTLETEXT_MISSION" in the singular, while the label and tip keys use MISSIONS.
		/// The value carries exactly the spelling shown, so a plural form would be a different
		/// string.
		/// </summary>
		public static string KeyTITTLETEXT_MISSION =  "TITTLETEXT_MISSION";
		/// <summary>
		/// Tip keys come in two runs. This one has 23 keys ending at KeyTIPTEXT_LIVES. The prefix
		/// resumes at KeyTIPTEXT_5STARS after the story keys, so the TIPTEXT keys are not
		/// contiguous in the class.
		/// </summary>
		public static string KeyTIPTEXT_PLAY =  "TIPTEXT_PLAY";
		public static string KeyTIPTEXT_RECOMMEND =  "TIPTEXT_RECOMMEND";
		public static string KeyTIPTEXT_RETRY =  "TIPTEXT_RETRY";
		public static string KeyTIPTEXT_COINS =  "TIPTEXT_COINS";
		public static string KeyTIPTEXT_STARCHEST =  "TIPTEXT_STARCHEST";
		public static string KeyTIPTEXT_SAGA =  "TIPTEXT_SAGA";
		public static string KeyTIPTEXT_SPECIALOFFER =  "TIPTEXT_SPECIALOFFER";
		public static string KeyTIPTEXT_DAILYCHALLENGE =  "TIPTEXT_DAILYCHALLENGE";
		public static string KeyTIPTEXT_VIDEOS =  "TIPTEXT_VIDEOS";
		public static string KeyTIPTEXT_POWERUPS =  "TIPTEXT_POWERUPS";
		public static string KeyTIPTEXT_BOOSTERS =  "TIPTEXT_BOOSTERS";
		public static string KeyTIPTEXT_INGREDIENTS =  "TIPTEXT_INGREDIENTS";
		/// <summary>
		/// In tip keys the short PU_ and BOO_ segments come before the item name, while in label
		/// keys the short form follows it. Compare "TIPTEXT_PU_VERTICAL" with
		/// "LABELTEXT_VERTICALPU_DESCRIPTION": neither can be turned into the other by a fixed
		/// prefix or suffix.
		/// </summary>
		public static string KeyTIPTEXT_PU_VERTICAL =  "TIPTEXT_PU_VERTICAL";
		public static string KeyTIPTEXT_PU_HORIZONTAL =  "TIPTEXT_PU_HORIZONTAL";
		public static string KeyTIPTEXT_PU_POT =  "TIPTEXT_PU_POT";
		public static string KeyTIPTEXT_BOO_MOVES =  "TIPTEXT_BOO_MOVES";
		public static string KeyTIPTEXT_BOO_EXPLOSIVE =  "TIPTEXT_BOO_EXPLOSIVE";
		public static string KeyTIPTEXT_BOO_BUTTERFLY =  "TIPTEXT_BOO_BUTTERFLY";
		public static string KeyTIPTEXT_ADDMOVES =  "TIPTEXT_ADDMOVES";
		public static string KeyTIPTEXT_AIM =  "TIPTEXT_AIM";
		/// <summary>
		/// Holds "TIPTEXT_BUYTIPTEXT_BUY", which contains the TIPTEXT prefix twice. It is a
		/// separate string from "TIPTEXT_BUY" on the next line, and each field keeps its own exact
		/// value.
		/// </summary>
		public static string KeyTIPTEXT_BUYTIPTEXT_BUY =  "TIPTEXT_BUYTIPTEXT_BUY";
		public static string KeyTIPTEXT_BUY =  "TIPTEXT_BUY";
		public static string KeyTIPTEXT_LIVES =  "TIPTEXT_LIVES";
		/// <summary>
		/// This run's prefix has no TEXT word: values start with "DAILY_CHALLENGE_". Related keys
		/// elsewhere write the middle part two ways, "TITLETEXT_DAILY_CHALLENGE" with an underscore
		/// and "LABELTEXT_DAILYCHALLENGE_DESCRIPTION" without one.
		/// </summary>
		public static string KeyDAILY_CHALLENGE_UNLOCK =  "DAILY_CHALLENGE_UNLOCK";
		public static string KeyDAILY_CHALLENGE_HYPE =  "DAILY_CHALLENGE_HYPE";
		/// <summary>
		/// The FTUE keys are numbered 1 to 3 with no separator before the digit, unlike the STEP_1
		/// form used by some story keys.
		/// </summary>
		public static string KeyDAILY_CHALLENGE_FTUE1 =  "DAILY_CHALLENGE_FTUE1";
		public static string KeyDAILY_CHALLENGE_FTUE2 =  "DAILY_CHALLENGE_FTUE2";
		public static string KeyDAILY_CHALLENGE_FTUE3 =  "DAILY_CHALLENGE_FTUE3";
		/// <summary>
		/// Fourteen offer keys follow, each ending in PACK. LABELTEXT_STARTEDPACK and
		/// LABELTEXT_SPECIALPACK above also end in PACK but carry the LABELTEXT prefix, so a match
		/// on the "PACK" ending alone would pick them up too.
		/// </summary>
		public static string KeySPECIALOFFERTEXT_WELCOMEPACK =  "SPECIALOFFERTEXT_WELCOMEPACK";
		public static string KeySPECIALOFFERTEXT_FIDELITYPACK =  "SPECIALOFFERTEXT_FIDELITYPACK";
		public static string KeySPECIALOFFERTEXT_VALUEPACK =  "SPECIALOFFERTEXT_VALUEPACK";
		public static string KeySPECIALOFFERTEXT_VICTORIOUSPACK =  "SPECIALOFFERTEXT_VICTORIOUSPACK";
		public static string KeySPECIALOFFERTEXT_ULTIMATEPACK =  "SPECIALOFFERTEXT_ULTIMATEPACK";
		public static string KeySPECIALOFFERTEXT_FIRSTVICTORYPACK =  "SPECIALOFFERTEXT_FIRSTVICTORYPACK";
		public static string KeySPECIALOFFERTEXT_SMARTPACK =  "SPECIALOFFERTEXT_SMARTPACK";
		public static string KeySPECIALOFFERTEXT_ESSENTIALSPACK =  "SPECIALOFFERTEXT_ESSENTIALSPACK";
		public static string KeySPECIALOFFERTEXT_BIGPLAYERPACK =  "SPECIALOFFERTEXT_BIGPLAYERPACK";
		public static string KeySPECIALOFFERTEXT_BOMBPACK =  "SPECIALOFFERTEXT_BOMBPACK";
		public static string KeySPECIALOFFERTEXT_PUPACK =  "SPECIALOFFERTEXT_PUPACK";
		public static string KeySPECIALOFFERTEXT_BOOSTERPACK =  "SPECIALOFFERTEXT_BOOSTERPACK";
		public static string KeySPECIALOFFERTEXT_PERSEVERANCEPACK =  "SPECIALOFFERTEXT_PERSEVERANCEPACK";
		public static string KeySPECIALOFFERTEXT_MIXEDPACK =  "SPECIALOFFERTEXT_MIXEDPACK";
		/// <summary>
		/// Story keys write the step number in three forms: STEP1 here, STEP_1 in the challenge
		/// keys and STEP01 in the zone and missions keys. For example, step 1 of the challenge is
		/// "STORYTEXT_CHALLENGE_STEP_1", not "STORYTEXT_CHALLENGE_STEP1". A step number must
		/// therefore be written in the form its own group uses.
		/// </summary>
		public static string KeySTORYTEXT_LEVEL1_STEP1 =  "STORYTEXT_LEVEL1_STEP1";
		public static string KeySTORYTEXT_LEVEL1_STEP2 =  "STORYTEXT_LEVEL1_STEP2";
		public static string KeySTORYTEXT_LEVEL1_STEP3 =  "STORYTEXT_LEVEL1_STEP3";
		public static string KeySTORYTEXT_SECONDLEVEL_STEP1 =  "STORYTEXT_SECONDLEVEL_STEP1";
		public static string KeySTORYTEXT_CHALLENGE_STEP_1 =  "STORYTEXT_CHALLENGE_STEP_1";
		public static string KeySTORYTEXT_CHALLENGE_STEP_2 =  "STORYTEXT_CHALLENGE_STEP_2";
		public static string KeySTORYTEXT_BOOSTER_STEP1 =  "STORYTEXT_BOOSTER_STEP1";
		/// <summary>
		/// The UNLOCKFIRSTRECIPE run has four steps and the FIRSTRECIPE run below has seven.
		/// "STORYTEXT_UNLOCKFIRSTRECIPE_STEP1" contains "FIRSTRECIPE_STEP1", so a match on that
		/// ending catches both keys, while a whole-string comparison separates them.
		/// </summary>
		public static string KeySTORYTEXT_UNLOCKFIRSTRECIPE_STEP1 =  "STORYTEXT_UNLOCKFIRSTRECIPE_STEP1";
		public static string KeySTORYTEXT_UNLOCKFIRSTRECIPE_STEP2 =  "STORYTEXT_UNLOCKFIRSTRECIPE_STEP2";
		public static string KeySTORYTEXT_UNLOCKFIRSTRECIPE_STEP3 =  "STORYTEXT_UNLOCKFIRSTRECIPE_STEP3";
		public static string KeySTORYTEXT_UNLOCKFIRSTRECIPE_STEP4 =  "STORYTEXT_UNLOCKFIRSTRECIPE_STEP4";
		public static string KeySTORYTEXT_FIRSTRECIPE_STEP1 =  "STORYTEXT_FIRSTRECIPE_STEP1";
		public static string KeySTORYTEXT_FIRSTRECIPE_STEP2 =  "STORYTEXT_FIRSTRECIPE_STEP2";
		public static string KeySTORYTEXT_FIRSTRECIPE_STEP3 =  "STORYTEXT_FIRSTRECIPE_STEP3";
		public static string KeySTORYTEXT_FIRSTRECIPE_STEP4 =  "STORYTEXT_FIRSTRECIPE_STEP4";
		public static string KeySTORYTEXT_FIRSTRECIPE_STEP5 =  "STORYTEXT_FIRSTRECIPE_STEP5";
		public static string KeySTORYTEXT_FIRSTRECIPE_STEP6 =  "STORYTEXT_FIRSTRECIPE_STEP6";
		public static string KeySTORYTEXT_FIRSTRECIPE_STEP7 =  "STORYTEXT_FIRSTRECIPE_STEP7";
		public static string KeySTORYTEXT_ZONEUNLOCK_STEP01 =  "STORYTEXT_ZONEUNLOCK_STEP01";
		public static string KeySTORYTEXT_SAGACOMPLETE_STEP1 =  "STORYTEXT_SAGACOMPLETE_STEP1";
		public static string KeySTORYTEXT_SAGACOMPLETE_STEP2 =  "STORYTEXT_SAGACOMPLETE_STEP2";
		public static string KeySTORYTEXT_MISSIONS_STEP01 =  "STORYTEXT_MISSIONS_STEP01";
		public static string KeySTORYTEXT_MISSIONS_STEP02 =  "STORYTEXT_MISSIONS_STEP02";
		/// <summary>
		/// These two keys end in a bare digit with no STEP segment, as in
		/// "STORYTEXT_UNLOCKMISSION1".
		/// </summary>
		public static string KeySTORYTEXT_UNLOCKMISSION1 =  "STORYTEXT_UNLOCKMISSION1";
		public static string KeySTORYTEXT_UNLOCKMISSION2 =  "STORYTEXT_UNLOCKMISSION2";
		/// <summary>
		/// Uses STORY_ rather than STORYTEXT_, so it falls outside any selection on "STORYTEXT_".
		/// Its value is exactly "STORY_LEVEL4_STEP1".
		/// </summary>
		public static string KeySTORY_LEVEL4_STEP1 =  "STORY_LEVEL4_STEP1";
		/// <summary>
		/// The second run of TIPTEXT keys has 22 entries, ending at KeyTIPTEXT_BUTTERFLY. None
		/// repeats a name from the first run, which the compiler would refuse since two fields in
		/// one class cannot share a name.
		/// </summary>
		public static string KeyTIPTEXT_5STARS =  "TIPTEXT_5STARS";
		public static string KeyTIPTEXT_MULTICOLOR =  "TIPTEXT_MULTICOLOR";
		public static string KeyTIPTEXT_CLEARALL =  "TIPTEXT_CLEARALL";
		public static string KeyTIPTEXT_MISSIONS =  "TIPTEXT_MISSIONS";
		public static string KeyTIPTEXT_CHOCOLATE =  "TIPTEXT_CHOCOLATE";
		public static string KeyTIPTEXT_DAILYREWARD =  "TIPTEXT_DAILYREWARD";
		public static string KeyTIPTEXT_HIDDEN =  "TIPTEXT_HIDDEN";
		public static string KeyTIPTEXT_BLOCKER =  "TIPTEXT_BLOCKER";
		public static string KeyTIPTEXT_DESTRUCTIBLE =  "TIPTEXT_DESTRUCTIBLE";
		public static string KeyTIPTEXT_ROTATING =  "TIPTEXT_ROTATING";
		public static string KeyTIPTEXT_FALLING =  "TIPTEXT_FALLING";
		public static string KeyTIPTEXT_COMBO =  "TIPTEXT_COMBO";
		public static string KeyTIPTEXT_MATCH =  "TIPTEXT_MATCH";
		public static string KeyTIPTEXT_DUPLICATE =  "TIPTEXT_DUPLICATE";
		public static string KeyTIPTEXT_SERVE =  "TIPTEXT_SERVE";
		public static string KeyTIPTEXT_MIMETIC =  "TIPTEXT_MIMETIC";
		public static string KeyTIPTEXT_EXPLOSIVE =  "TIPTEXT_EXPLOSIVE";
		public static string KeyTIPTEXT_HORIZONTAL =  "TIPTEXT_HORIZONTAL";
		public static string KeyTIPTEXT_TAPCHANGEBALL =  "TIPTEXT_TAPCHANGEBALL";
		public static string KeyTIPTEXT_POWERMODE =  "TIPTEXT_POWERMODE";
		public static string KeyTIPTEXT_DESTROYCOLOR =  "TIPTEXT_DESTROYCOLOR";
		public static string KeyTIPTEXT_BUTTERFLY =  "TIPTEXT_BUTTERFLY";
		/// <summary>
		/// Eighteen ingredient keys follow, each "RECIPETEXT_INGREDIENTS_" plus a name. Every one
		/// of these names also appears in the SCRIPT run below, but not the other way round.
		/// </summary>
		public static string KeyRECIPETEXT_INGREDIENTS_FRIJOLES =  "RECIPETEXT_INGREDIENTS_FRIJOLES";
		public static string KeyRECIPETEXT_INGREDIENTS_EMPANADA =  "RECIPETEXT_INGREDIENTS_EMPANADA";
		public static string KeyRECIPETEXT_INGREDIENTS_PAELLA =  "RECIPETEXT_INGREDIENTS_PAELLA";
		public static string KeyRECIPETEXT_INGREDIENTS_PANDEMUERTO =  "RECIPETEXT_INGREDIENTS_PANDEMUERTO";
		public static string KeyRECIPETEXT_INGREDIENTS_GAZPACHO =  "RECIPETEXT_INGREDIENTS_GAZPACHO";
		public static string KeyRECIPETEXT_INGREDIENTS_FRIEDICECREAM =  "RECIPETEXT_INGREDIENTS_FRIEDICECREAM";
		public static string KeyRECIPETEXT_INGREDIENTS_TORTILLA =  "RECIPETEXT_INGREDIENTS_TORTILLA";
		public static string KeyRECIPETEXT_INGREDIENTS_CHOPSUEY =  "RECIPETEXT_INGREDIENTS_CHOPSUEY";
		public static string KeyRECIPETEXT_INGREDIENTS_SWEETANDSOURPORK =  "RECIPETEXT_INGREDIENTS_SWEETANDSOURPORK";
		public static string KeyRECIPETEXT_INGREDIENTS_TACO =  "RECIPETEXT_INGREDIENTS_TACO";
		public static string KeyRECIPETEXT_INGREDIENTS_SPRINGROLLS =  "RECIPETEXT_INGREDIENTS_SPRINGROLLS";
		public static string KeyRECIPETEXT_INGREDIENTS_TAMAL =  "RECIPETEXT_INGREDIENTS_TAMAL";
		public static string KeyRECIPETEXT_INGREDIENTS_CHARSIU =  "RECIPETEXT_INGREDIENTS_CHARSIU";
		public static string KeyRECIPETEXT_INGREDIENTS_TALLA =  "RECIPETEXT_INGREDIENTS_TALLA";
		public static string KeyRECIPETEXT_INGREDIENTS_SANBEIJI =  "RECIPETEXT_INGREDIENTS_SANBEIJI";
		public static string KeyRECIPETEXT_INGREDIENTS_RES =  "RECIPETEXT_INGREDIENTS_RES";
		public static string KeyRECIPETEXT_INGREDIENTS_SARDINAS =  "RECIPETEXT_INGREDIENTS_SARDINAS";
		public static string KeyRECIPETEXT_INGREDIENTS_TORRIJAS =  "RECIPETEXT_INGREDIENTS_TORRIJAS";
		/// <summary>
		/// The SCRIPT run has 28 keys, ten more than the ingredient run.
		/// KeyRECIPETEXT_SCRIPT_YAKISOBA, for one, has no ingredient partner. Joining
		/// "RECIPETEXT_INGREDIENTS_" to a name taken from a script key can therefore give a string
		/// that no field here holds.
		/// </summary>
		public static string KeyRECIPETEXT_SCRIPT_FRIJOLES =  "RECIPETEXT_SCRIPT_FRIJOLES";
		public static string KeyRECIPETEXT_SCRIPT_EMPANADA =  "RECIPETEXT_SCRIPT_EMPANADA";
		public static string KeyRECIPETEXT_SCRIPT_PAELLA =  "RECIPETEXT_SCRIPT_PAELLA";
		public static string KeyRECIPETEXT_SCRIPT_PANDEMUERTO =  "RECIPETEXT_SCRIPT_PANDEMUERTO";
		public static string KeyRECIPETEXT_SCRIPT_GAZPACHO =  "RECIPETEXT_SCRIPT_GAZPACHO";
		public static string KeyRECIPETEXT_SCRIPT_FRIEDICECREAM =  "RECIPETEXT_SCRIPT_FRIEDICECREAM";
		public static string KeyRECIPETEXT_SCRIPT_TORTILLA =  "RECIPETEXT_SCRIPT_TORTILLA";
		public static string KeyRECIPETEXT_SCRIPT_CHOPSUEY =  "RECIPETEXT_SCRIPT_CHOPSUEY";
		public static string KeyRECIPETEXT_SCRIPT_YAKISOBA =  "RECIPETEXT_SCRIPT_YAKISOBA";
		public static string KeyRECIPETEXT_SCRIPT_SWEETANDSOURPORK =  "RECIPETEXT_SCRIPT_SWEETANDSOURPORK";
		public static string KeyRECIPETEXT_SCRIPT_TACO =  "RECIPETEXT_SCRIPT_TACO";
		public static string KeyRECIPETEXT_SCRIPT_TAIYAKI =  "RECIPETEXT_SCRIPT_TAIYAKI";
		public static string KeyRECIPETEXT_SCRIPT_TAKOYAKI =  "RECIPETEXT_SCRIPT_TAKOYAKI";
		public static string KeyRECIPETEXT_SCRIPT_SPRINGROLLS =  "RECIPETEXT_SCRIPT_SPRINGROLLS";
		public static string KeyRECIPETEXT_SCRIPT_TAMAL =  "RECIPETEXT_SCRIPT_TAMAL";
		/// <summary>
		/// SHEPERDSPIE, CORNISHPASTIES and BAKEWELLPUDDING are among the script keys with no
		/// ingredient counterpart. Each matches a LABELTEXT dish key spelled the same way, such as
		/// "LABELTEXT_SHEPERDSPIE".
		/// </summary>
		public static string KeyRECIPETEXT_SCRIPT_SHEPERDSPIE =  "RECIPETEXT_SCRIPT_SHEPERDSPIE";
		public static string KeyRECIPETEXT_SCRIPT_CORNISHPASTIES =  "RECIPETEXT_SCRIPT_CORNISHPASTIES";
		public static string KeyRECIPETEXT_SCRIPT_BAKEWELLPUDDING =  "RECIPETEXT_SCRIPT_BAKEWELLPUDDING";
		public static string KeyRECIPETEXT_SCRIPT_CHARSIU =  "RECIPETEXT_SCRIPT_CHARSIU";
		public static string KeyRECIPETEXT_SCRIPT_TALLA =  "RECIPETEXT_SCRIPT_TALLA";
		public static string KeyRECIPETEXT_SCRIPT_RES =  "RECIPETEXT_SCRIPT_RES";
		public static string KeyRECIPETEXT_SCRIPT_SANBEIJI =  "RECIPETEXT_SCRIPT_SANBEIJI";
		public static string KeyRECIPETEXT_SCRIPT_SARDINAS =  "RECIPETEXT_SCRIPT_SARDINAS";
		public static string KeyRECIPETEXT_SCRIPT_KARAGE =  "RECIPETEXT_SCRIPT_KARAGE";
		public static string KeyRECIPETEXT_SCRIPT_KEDGEREE =  "RECIPETEXT_SCRIPT_KEDGEREE";
		public static string KeyRECIPETEXT_SCRIPT_SCOTCHBROTH =  "RECIPETEXT_SCRIPT_SCOTCHBROTH";
		public static string KeyRECIPETEXT_SCRIPT_BEEFWELLINGTON =  "RECIPETEXT_SCRIPT_BEEFWELLINGTON";
		/// <summary>
		/// Closes the class. Both recipe runs end on the TORRIJAS name, and a new key added after
		/// this line still needs a value equal to its field name without the Key prefix.
		/// </summary>
		public static string KeyRECIPETEXT_SCRIPT_TORRIJAS =  "RECIPETEXT_SCRIPT_TORRIJAS";
    }
}
