/*
 * Fills one static Hashtable with display text keyed by LANG_ names, rebuilding it from scratch
 * whenever Awake runs on an instance. Readers go through the static field, so the table is null
 * until an Awake has run. Looking up a key never set here returns null from the Hashtable indexer.
 * Keys are grouped by prefix for the game name, menus, achievements, credits, world screen,
 * options, in-game messages and miscellaneous labels.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class stringTable_TH : MonoBehaviour
{
	
	/// <summary>
	/// Static, so one table is shared by all instances and can be reached by class name without a
	/// component reference.
	/// </summary>
	[NonSerialized]
	public static Hashtable hashtable_TH;
	
	
	public virtual void Awake ()
	{
		
		// A new table replaces any earlier one, so entries from a previous Awake are dropped and
		// code still holding the old reference does not see the new entries.
		hashtable_TH = new Hashtable ();
		
		// Indexer assignment adds or overwrites, so if a key were set twice only its last value
		// would remain.
		hashtable_TH ["LANG_GAME_NAME"] = "Bomb the Monsters!";
		
		hashtable_TH ["LANG_MENU_MEDALS"] = "RIÃ²HkÃ¶:";
		hashtable_TH ["LANG_MENU_KEYS"] = "RHpI`º¯H:";
		
		// Label and description keys share the suffixes 01 to 11, which pairs each title with its
		// text by number.
		hashtable_TH ["LANG_ACH_LABEL_01"] = "SMIX²H oÎIvµ²H";
		hashtable_TH ["LANG_ACH_LABEL_02"] = "k`Tv¶";
		hashtable_TH ["LANG_ACH_LABEL_03"] = "´Äk¤ JnId¶";
		hashtable_TH ["LANG_ACH_LABEL_04"] = "oÃLi";
		hashtable_TH ["LANG_ACH_LABEL_05"] = "}±h¶ oÃš";
		hashtable_TH ["LANG_ACH_LABEL_06"] = "ÁjIM";
		hashtable_TH ["LANG_ACH_LABEL_07"] = "¸GIi";
		hashtable_TH ["LANG_ACH_LABEL_08"] = "½FÃL±² ¾£Äk‚";
		hashtable_TH ["LANG_ACH_LABEL_09"] = "¾•ÃL‰±² ƒ¼Ÿ¶";
		hashtable_TH ["LANG_ACH_LABEL_10"] = "¾•ÃL‰±² ¢{I–";
		hashtable_TH ["LANG_ACH_LABEL_11"] = "¸ÄITz¹ÄH";
		
		// Numbers such as 25, 100 and 500 are part of the stored text itself.
		hashtable_TH ["LANG_ACH_DESC_01"] = "¾µ¿¶ 60 ÏH ÍÃµ] ÂÎ qÎ";
		hashtable_TH ["LANG_ACH_DESC_02"] = "ye» 25 oÃ`ŸTM ´¤";
		hashtable_TH ["LANG_ACH_DESC_03"] = "ye» 100 oÃ`ŸU";
		hashtable_TH ["LANG_ACH_DESC_04"] = "ye» 500 oÃ`ŸU";
		hashtable_TH ["LANG_ACH_DESC_05"] = "—I¶j ·»kM 1 Â±– nI¹²H ¢±ŠH";
		hashtable_TH ["LANG_ACH_DESC_06"] = "¾™¶jH ·»kM 25 Â±– nI¹²H ¢±ŠH";
		hashtable_TH ["LANG_ACH_DESC_07"] = "¾™¶jH ·»kM 100 Â±– nI¹²H ¢±ŠH";
		hashtable_TH ["LANG_ACH_DESC_08"] = "¡»k¹‚ 100 oÃ¶kU";
		hashtable_TH ["LANG_ACH_DESC_09"] = "¡»k¹‚ 1000 oÃ¶kU";
		hashtable_TH ["LANG_ACH_DESC_10"] = "¡»k¹‚ 5000 oÃ¶kU";
		hashtable_TH ["LANG_ACH_DESC_11"] = "RHpI`º¯H ÍÃµ] cTŸM ´¤";
		
		
		// The credit entries in this table hold plain English text.
		hashtable_TH ["LANG_CREDIT_01"] = "Version 1.0";
		hashtable_TH ["LANG_CREDIT_02"] = "Developed By:";
		hashtable_TH ["LANG_CREDIT_03"] = "Published By:";
		
		hashtable_TH ["LANG_CREDIT_04"] = "SelsaTo Game Studio";
		hashtable_TH ["LANG_CREDIT_05"] = "Rennetra Entertainment GmbH";
		
		hashtable_TH ["LANG_CREDIT_06"] = "Programming:";
		hashtable_TH ["LANG_CREDIT_07"] = "Art & Graphics:";
		hashtable_TH ["LANG_CREDIT_08"] = "Music & SoundFx:";
		hashtable_TH ["LANG_CREDIT_09"] = "Quality Assurance:";
		
		hashtable_TH ["LANG_CREDIT_10"] = "Sam Carter";
		// Key 15 sits between 10 and 11 here; a Hashtable keeps no order, so where an entry
		// appears in the source does not affect lookups.
		hashtable_TH ["LANG_CREDIT_15"] = "Alex Morgan";
		
		hashtable_TH ["LANG_CREDIT_11"] = "Chris Bell";
		hashtable_TH ["LANG_CREDIT_12"] = "Dana Reed";
		// The embedded \n splits this single value over two lines when shown.
		hashtable_TH ["LANG_CREDIT_13"] = "Jane Carter \nRobin Hale";
		// Concatenated literals form a single string; each \n ends a line, and \n\n leaves a blank
		// line before the next block.
		hashtable_TH ["LANG_CREDIT_14"] = "We would like to thank all our\n"+
												"friends and families for their\n"+
												"support during the development of\n"+
												"Bomb-The-Monsters.\n\n"+
												"We also want to send a warm regard\n"+
												"to You, for playing our game.\n"+
												"We sincerely hope that \n"+
												"you enjoyed it."+
												  "\n\nWe love you..";
		
		hashtable_TH ["LANG_CREDIT_16"] = "Rennetra Entertainment Team";
		
		hashtable_TH ["LANG_CREDIT_17"] = "CEO \n Peter Stone";
		hashtable_TH ["LANG_CREDIT_18"] = "Marketing Manager \nMark Fuller";
		hashtable_TH ["LANG_CREDIT_19"] = "Product Marketing Asia \nTom Bryant";
		
		// Level names hold only the level number between dashes, for keys 01 to 07.
		hashtable_TH ["LANG_WORLD_LEVNAME_01"] = "- 1 -";
		hashtable_TH ["LANG_WORLD_LEVNAME_02"] = "- 2 -";
		hashtable_TH ["LANG_WORLD_LEVNAME_03"] = "- 3 -";
		hashtable_TH ["LANG_WORLD_LEVNAME_04"] = "- 4 -";
		hashtable_TH ["LANG_WORLD_LEVNAME_05"] = "- 5 -";
		hashtable_TH ["LANG_WORLD_LEVNAME_06"] = "- 6 -";
		hashtable_TH ["LANG_WORLD_LEVNAME_07"] = "- 7 -";
		
		hashtable_TH ["LANG_WORLD_COMESOON"] = "!ILÄo¤ oÎ¼T¶";
		
		hashtable_TH ["LANG_OPTION_TITLE"] = "¾L•±²H RHnIÃi";
		// The sound and language labels end in a colon and a space, unlike the title and button
		// entries around them.
		hashtable_TH ["LANG_OPTION_SOUND"] = "R¼~²H: ";
		hashtable_TH ["LANG_OPTION_LANG"] = "¾™±²H: ";
		hashtable_TH ["LANG_OPTION_RESET"] = "¾L•±²H ¸ÃÃ•U ½jI–H";
		hashtable_TH ["LANG_OPTION_APPLYRST"] = "¸ÃÃ•T²H ½jI–H ¢ÃL‰U";
		hashtable_TH ["LANG_OPTION_YES"] = "´•º";
		hashtable_TH ["LANG_OPTION_NO"] = "¯";
		hashtable_TH ["LANG_OPTION_ON"] = "®Ã™zU";
		hashtable_TH ["LANG_OPTION_OFF"] = "›I£ÄH";
		hashtable_TH ["LANG_OPTION_RESET_SURE"] = "?k¨IT¶ SºH ®À";
		hashtable_TH ["LANG_OPTION_DONE"] = "´U";
		
		// Both in-game labels end in a colon.
		hashtable_TH ["LANG_INGAME_LEVEL"] = "Á¼Tvµ²H:";
		hashtable_TH ["LANG_INGAME_MEDAL"] = "¾Ã²HkÃ¶:";
		hashtable_TH ["LANG_INGAME_HOSTAGE_01"] = "—I¶j ·»kM ÂL™²H ¡¼±hµ²H HmÀ";
		hashtable_TH ["LANG_INGAME_HOSTAGE_02"] = "ˆ£vÄ ¾–kU¯ E ÁoM ¾ºH";
		hashtable_TH ["LANG_INGAME_TOO_HEAVY"] = "Hk] ·¼±Ã£Y ´¿Î ·IÃe¯H „•M ÂÎ";
		hashtable_TH ["LANG_INGAME_SLIDY"] = "¢²q²H u±¶¯H J¼‰²H ¸¶ toTeH";
		hashtable_TH ["LANG_INGAME_COMM_01"] = "oÄ»I™¶ ´À ¸ÃL†I™²H ÏIao²H E¯¼À";
		hashtable_TH ["LANG_INGAME_COMM_02"] = "´¿º¼LdÄ ¸¶ lI£º¯ ´¿vŸºH ·»o`ŸÄ ´¿ºH";
		hashtable_TH ["LANG_INGAME_SPACE"] = "´¿² ¢Äo‰²H cTŸM ´¤ Â±–°² ·»oÃ‰M ÏIao²H E¯¼À";
		hashtable_TH ["LANG_INGAME_HOSTAGE_KILL"] = "¾±MH S±ÎH k£² !¯ Ï»H";
		hashtable_TH ["LANG_INGAME_BOMB_OUT"] = "®MI¹£²H ¸¶ RkŸº k£² uM»H";
		
		// Holds the same text as LANG_MENU_KEYS, without its trailing colon.
		hashtable_TH ["LANG_MISC_ACHIEVEMENTS"] = "RHpI`º¯H";
		hashtable_TH ["LANG_MISC_GETFULL"] = "¾±¶I§²H ¾hv¹²H Â±– Ï¼~d²H";
		
	}
}
