/*
 * Maps fixed translation keys to strings by exposing each key as a read-only static property,
 * grouped into nested classes whose names mirror the key path with slashes turned into
 * underscores, so Map_Curses_BuildUp holds keys beginning "Map/Curses/BuildUp/". Every getter
 * makes the same single call to ScriptLocalization.Get with its literal key and the same fixed
 * option arguments, and returns whatever that call gives. Nothing is stored between calls, so
 * there is no shared state here and no required call order; each read performs a fresh lookup.
 * Callers get compiler-checked names in place of raw key strings, while the key text itself is
 * only exercised when the property is read.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static partial class Data_PassiveAbility
		{
			/// <summary>
			/// Each property's numeric suffix matches the end of its key, so Passive_desc_45 asks
			/// for "Data/PassiveAbility/Passive_desc_45". Nothing derives the key from the name: a
			/// copied getter whose name says 46 but whose literal still says 45 compiles and
			/// quietly returns the text for 45.
			/// </summary>
			public static string Passive_desc_45
			{
				get
				{
					// The seven arguments after the key are the same in every getter of this class
					// and of every class below. Changing the lookup options for all keys means
					// editing each literal, because no shared constant feeds them.
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_45", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_46
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_46", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_47
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_47", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_48
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_48", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_49
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_49", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_50
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_50", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// The property number and the number inside the literal must be changed together. Here
			/// 51 appears in both places, and neither the compiler nor any code here compares the
			/// two.
			/// </summary>
			public static string Passive_desc_51
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_51", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_52
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_52", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_53
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_53", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_54
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_54", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_55
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_55", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_56
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_56", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_57
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_57", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_58
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_58", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_59
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_59", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// Properties run one per integer from 45 to 99 with no gaps. A missing number shows up
			/// only as a missing member for callers, never as a failure inside this class.
			/// </summary>
			public static string Passive_desc_60
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_60", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_61
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_61", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_62
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_62", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_63
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_63", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_64
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_64", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_65
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_65", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_66
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_66", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_67
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_67", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_68
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_68", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_69
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_69", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_70
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_70", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// As with every entry, the only link between the name Passive_desc_71 and the key
			/// "Data/PassiveAbility/Passive_desc_71" is that both were written the same way. When a
			/// key is renamed in the translation data, this literal must be edited by hand.
			/// </summary>
			public static string Passive_desc_71
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_71", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_72
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_72", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_73
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_73", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_74
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_74", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_75
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_75", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_76
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_76", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_77
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_77", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_78
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_78", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_79
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_79", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_80
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_80", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_81
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_81", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_82
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_82", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_83
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_83", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_84
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_84", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_85
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_85", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_86
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_86", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_87
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_87", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_88
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_88", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_89
			{
				get
				{
					// The key is passed as a plain string literal, not built by concatenation or
					// by nameof. So the exact text inside the quotes is the whole contract with
					// the translation data, including the case of "desc".
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_89", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_90
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_90", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_91
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_91", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_92
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_92", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_93
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_93", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_94
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_94", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_95
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_95", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_96
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_96", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_97
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_97", true, 0, true, false, null, null);
				}
			}
			public static string Passive_desc_98
			{
				get
				{
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_98", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// This is the last entry, and every key in the run has two digits, so ordinal and
			/// numeric order agree. A key ending in 100 would fall before 45 under ordinal
			/// comparison, because '1' sorts before '4', so keeping the listing ordered would mean
			/// placing it first.
			/// </summary>
			public static string Passive_desc_99
			{
				get
				{
					// The getter returns Get's result unchanged, with no trimming, fallback or
					// null check of its own.
					return ScriptLocalization.Get("Data/PassiveAbility/Passive_desc_99", true, 0, true, false, null, null);
				}
			}
		}

		/// <summary>
		/// The class holds eleven Desc entries followed by eleven Phrase entries: AfterCompare,
		/// AfterToss, Armor, AttackEnd, BeDestroyed, BeforeCompare, CompareFail, CompareWin,
		/// Damage, Freeze and TurnEnd appear under both prefixes. Property names keep the
		/// "Vocabulary_" prefix from the key's last segment, so class path plus property name gives
		/// the full key.
		/// </summary>
		public static class Data_Vocabulary
		{
			/// <summary>
			/// Desc_AfterCompare and Phrase_AfterCompare, further down, are separate keys under the
			/// same folder. Each is looked up on its own, and neither getter reads or depends on
			/// the other.
			/// </summary>
			public static string Vocabulary_Desc_AfterCompare
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Desc_AfterCompare", true, 0, true, false, null, null);
				}
			}
			public static string Vocabulary_Desc_AfterToss
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Desc_AfterToss", true, 0, true, false, null, null);
				}
			}
			public static string Vocabulary_Desc_Armor
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Desc_Armor", true, 0, true, false, null, null);
				}
			}
			public static string Vocabulary_Desc_AttackEnd
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Desc_AttackEnd", true, 0, true, false, null, null);
				}
			}
			public static string Vocabulary_Desc_BeDestroyed
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Desc_BeDestroyed", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// Under ordinal order "BeDestroyed" sorts before "BeforeCompare", because 'D' comes
			/// before 'f'. That is why BeforeCompare follows BeDestroyed here, not AfterCompare.
			/// </summary>
			public static string Vocabulary_Desc_BeforeCompare
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Desc_BeforeCompare", true, 0, true, false, null, null);
				}
			}
			public static string Vocabulary_Desc_CompareFail
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Desc_CompareFail", true, 0, true, false, null, null);
				}
			}
			public static string Vocabulary_Desc_CompareWin
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Desc_CompareWin", true, 0, true, false, null, null);
				}
			}
			public static string Vocabulary_Desc_Damage
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Desc_Damage", true, 0, true, false, null, null);
				}
			}
			public static string Vocabulary_Desc_Freeze
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Desc_Freeze", true, 0, true, false, null, null);
				}
			}
			public static string Vocabulary_Desc_TurnEnd
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Desc_TurnEnd", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// This is the first Phrase key. All Desc keys come first because "Desc" sorts before
			/// "Phrase" at the first differing character. Each Phrase entry repeats a Desc suffix,
			/// so a new term added under one prefix has no counterpart under the other unless both
			/// are written.
			/// </summary>
			public static string Vocabulary_Phrase_AfterCompare
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Phrase_AfterCompare", true, 0, true, false, null, null);
				}
			}
			public static string Vocabulary_Phrase_AfterToss
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Phrase_AfterToss", true, 0, true, false, null, null);
				}
			}
			public static string Vocabulary_Phrase_Armor
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Phrase_Armor", true, 0, true, false, null, null);
				}
			}
			public static string Vocabulary_Phrase_AttackEnd
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Phrase_AttackEnd", true, 0, true, false, null, null);
				}
			}
			public static string Vocabulary_Phrase_BeDestroyed
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Phrase_BeDestroyed", true, 0, true, false, null, null);
				}
			}
			public static string Vocabulary_Phrase_BeforeCompare
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Phrase_BeforeCompare", true, 0, true, false, null, null);
				}
			}
			public static string Vocabulary_Phrase_CompareFail
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Phrase_CompareFail", true, 0, true, false, null, null);
				}
			}
			public static string Vocabulary_Phrase_CompareWin
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Phrase_CompareWin", true, 0, true, false, null, null);
				}
			}
			public static string Vocabulary_Phrase_Damage
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Phrase_Damage", true, 0, true, false, null, null);
				}
			}
			public static string Vocabulary_Phrase_Freeze
			{
				get
				{
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Phrase_Freeze", true, 0, true, false, null, null);
				}
			}
			public static string Vocabulary_Phrase_TurnEnd
			{
				get
				{
					// TurnEnd closes both halves of the class. A new suffix that sorts after it,
					// such as one starting with a letter later than 'T', would go after this entry
					// and after Vocabulary_Desc_TurnEnd.
					return ScriptLocalization.Get("Data/Vocabulary/Vocabulary_Phrase_TurnEnd", true, 0, true, false, null, null);
				}
			}
		}

		/// <summary>
		/// The class holds eighteen keys directly under "Map/Curses/". Two of its property names,
		/// CantBuildUp and ShopClose, also appear in the nested-path classes that follow, where
		/// they point to different, deeper keys.
		/// </summary>
		public static class Map_Curses
		{
			/// <summary>
			/// Map_Curses.CantBuildUp reads "Map/Curses/CantBuildUp", while
			/// Map_Curses_BuildUp.CantBuildUp reads "Map/Curses/BuildUp/CantBuildUp". Callers pick
			/// one by the class they name, and both compile equally well if the wrong one is used.
			/// </summary>
			public static string CantBuildUp
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/CantBuildUp", true, 0, true, false, null, null);
				}
			}
			public static string CantDropItem
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/CantDropItem", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// The key segment is "CantSold" exactly as written. The property name copies it, so
			/// renaming the property for wording alone leaves the lookup unchanged.
			/// </summary>
			public static string CantSold
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/CantSold", true, 0, true, false, null, null);
				}
			}
			public static string CantThrow
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/CantThrow", true, 0, true, false, null, null);
				}
			}
			public static string CantUse
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/CantUse", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// CantUseRune comes after CantUse because, under ordinal order, a string that is a
			/// prefix of another sorts first. The same rule places BuildAll before BuildAllDes
			/// further down.
			/// </summary>
			public static string CantUseRune
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/CantUseRune", true, 0, true, false, null, null);
				}
			}
			public static string ConsumeHpDiscount
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/ConsumeHpDiscount", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// Long compound names like this one copy the key segment character for character. A
			/// shortened property name would still work, but it would break the direct name-to-key
			/// correspondence the rest of the file keeps.
			/// </summary>
			public static string ConsumeHpWhenConsumeStarve
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/ConsumeHpWhenConsumeStarve", true, 0, true, false, null, null);
				}
			}
			public static string ConsumeMoneyWhenGo
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/ConsumeMoneyWhenGo", true, 0, true, false, null, null);
				}
			}
			public static string ConsumeMoreStarveWhenGo
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/ConsumeMoreStarveWhenGo", true, 0, true, false, null, null);
				}
			}
			public static string ConsumeStarveDiscount
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/ConsumeStarveDiscount", true, 0, true, false, null, null);
				}
			}
			public static string DropEquipWhenGo
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/DropEquipWhenGo", true, 0, true, false, null, null);
				}
			}
			public static string DropItemWhenGo
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/DropItemWhenGo", true, 0, true, false, null, null);
				}
			}
			public static string ItemMoreExpensive
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/ItemMoreExpensive", true, 0, true, false, null, null);
				}
			}
			public static string MonsterStimulant
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/MonsterStimulant", true, 0, true, false, null, null);
				}
			}
			public static string MoreNegativeEvt
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/MoreNegativeEvt", true, 0, true, false, null, null);
				}
			}
			public static string NoMoreMoney
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/NoMoreMoney", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// This key, "Map/Curses/ShopClose", is distinct from "Map/Curses/Event/ShopClose",
			/// which Map_Curses_Event.ShopClose returns. The two may hold different text.
			/// </summary>
			public static string ShopClose
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/ShopClose", true, 0, true, false, null, null);
				}
			}
		}

		/// <summary>
		/// This class exists only because its key has one more path segment than those in
		/// Map_Curses. Each distinct folder in a key path gets its own nested class, even when it
		/// holds a single key.
		/// </summary>
		public static class Map_Curses_BuildUp
		{
			public static string CantBuildUp
			{
				get
				{
					// The literal repeats "BuildUp" as both a folder and part of the final
					// segment. Dropping either half would point to a different key, for example
					// the one Map_Curses.CantBuildUp already reads.
					return ScriptLocalization.Get("Map/Curses/BuildUp/CantBuildUp", true, 0, true, false, null, null);
				}
			}
		}

		/// <summary>
		/// The segment "CursesSelectUI" repeats "Curses" from its parent folder, and the class name
		/// keeps both. It holds two keys, Title and Title2.
		/// </summary>
		public static class Map_Curses_CursesSelectUI
		{
			public static string Title
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/CursesSelectUI/Title", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// Title2 is its own key, not a variant built from Title. Both getters make independent
			/// calls and share no text through this code.
			/// </summary>
			public static string Title2
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/CursesSelectUI/Title2", true, 0, true, false, null, null);
				}
			}
		}

		/// <summary>
		/// This is the single key under "Map/Curses/Event/". It shares its property name with
		/// Map_Curses.ShopClose, so a using-static import of both classes would make an unqualified
		/// ShopClose ambiguous.
		/// </summary>
		public static class Map_Curses_Event
		{
			public static string ShopClose
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/Event/ShopClose", true, 0, true, false, null, null);
				}
			}
		}

		/// <summary>
		/// The class holds two keys under "Map/Curses/MovingUITip/". Its Title is a different key
		/// from Map_Curses_CursesSelectUI.Title, though both properties are named Title.
		/// </summary>
		public static class Map_Curses_MovingUITip
		{
			public static string NoCurses
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/MovingUITip/NoCurses", true, 0, true, false, null, null);
				}
			}
			public static string Title
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/MovingUITip/Title", true, 0, true, false, null, null);
				}
			}
		}

		/// <summary>
		/// These three keys sit under "Map/Curses/Player/". DropEquip here differs from
		/// Map_Mission.DropEquip and from Map_Curses.DropEquipWhenGo, and each of the three reads
		/// its own literal.
		/// </summary>
		public static class Map_Curses_Player
		{
			public static string DropEquip
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/Player/DropEquip", true, 0, true, false, null, null);
				}
			}
			public static string DropItem
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/Player/DropItem", true, 0, true, false, null, null);
				}
			}
			public static string DropMoney
			{
				get
				{
					return ScriptLocalization.Get("Map/Curses/Player/DropMoney", true, 0, true, false, null, null);
				}
			}
		}

		/// <summary>
		/// Hour, Minute and Second are three separate keys under "Map/DeadInfo/Time/". No combining
		/// or formatting of them happens in this class.
		/// </summary>
		public static class Map_DeadInfo_Time
		{
			public static string Hour
			{
				get
				{
					return ScriptLocalization.Get("Map/DeadInfo/Time/Hour", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// Minute sorts between Hour and Second in ordinal order. The listing follows the key
			/// text, not any ordering of time units.
			/// </summary>
			public static string Minute
			{
				get
				{
					return ScriptLocalization.Get("Map/DeadInfo/Time/Minute", true, 0, true, false, null, null);
				}
			}
			public static string Second
			{
				get
				{
					return ScriptLocalization.Get("Map/DeadInfo/Time/Second", true, 0, true, false, null, null);
				}
			}
		}

		/// <summary>
		/// The class holds ten keys under "Map/ItemTip/Button/". Nine start with a capital letter
		/// and one, huidang, is lowercase. Under ordinal order capitals come before lowercase
		/// letters, which is why huidang follows YesBuy.
		/// </summary>
		public static class Map_ItemTip_Button
		{
			public static string Drop
			{
				get
				{
					return ScriptLocalization.Get("Map/ItemTip/Button/Drop", true, 0, true, false, null, null);
				}
			}
			public static string GiveUp
			{
				get
				{
					return ScriptLocalization.Get("Map/ItemTip/Button/GiveUp", true, 0, true, false, null, null);
				}
			}
			public static string Last
			{
				get
				{
					return ScriptLocalization.Get("Map/ItemTip/Button/Last", true, 0, true, false, null, null);
				}
			}
			public static string Next
			{
				get
				{
					return ScriptLocalization.Get("Map/ItemTip/Button/Next", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// NoBuy and YesBuy are two separate keys. They are not a single key with a flag, so
			/// each needs its own entry in the translation data.
			/// </summary>
			public static string NoBuy
			{
				get
				{
					return ScriptLocalization.Get("Map/ItemTip/Button/NoBuy", true, 0, true, false, null, null);
				}
			}
			public static string Sold
			{
				get
				{
					return ScriptLocalization.Get("Map/ItemTip/Button/Sold", true, 0, true, false, null, null);
				}
			}
			public static string Take
			{
				get
				{
					return ScriptLocalization.Get("Map/ItemTip/Button/Take", true, 0, true, false, null, null);
				}
			}
			public static string Use
			{
				get
				{
					return ScriptLocalization.Get("Map/ItemTip/Button/Use", true, 0, true, false, null, null);
				}
			}
			public static string YesBuy
			{
				get
				{
					return ScriptLocalization.Get("Map/ItemTip/Button/YesBuy", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// The property name and the key segment are both "huidang", written exactly as the key
			/// has it, and passed through unchanged.
			/// </summary>
			public static string huidang
			{
				get
				{
					return ScriptLocalization.Get("Map/ItemTip/Button/huidang", true, 0, true, false, null, null);
				}
			}
		}

		/// <summary>
		/// The class holds eleven keys directly under "Map/Mission/". Subfolders UI and UI/Tip get
		/// their own classes, Map_Mission_UI and Map_Mission_UI_Tip, rather than members here.
		/// </summary>
		public static class Map_Mission
		{
			public static string ConsumeCoin
			{
				get
				{
					return ScriptLocalization.Get("Map/Mission/ConsumeCoin", true, 0, true, false, null, null);
				}
			}
			public static string ConsumeHp
			{
				get
				{
					return ScriptLocalization.Get("Map/Mission/ConsumeHp", true, 0, true, false, null, null);
				}
			}
			public static string ConsumeStarve
			{
				get
				{
					return ScriptLocalization.Get("Map/Mission/ConsumeStarve", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// Map_Mission.DropEquip reads "Map/Mission/DropEquip". Code that needs the
			/// curse-related text must use Map_Curses_Player.DropEquip instead, since the names
			/// alone do not tell them apart.
			/// </summary>
			public static string DropEquip
			{
				get
				{
					return ScriptLocalization.Get("Map/Mission/DropEquip", true, 0, true, false, null, null);
				}
			}
			public static string EnterShop
			{
				get
				{
					return ScriptLocalization.Get("Map/Mission/EnterShop", true, 0, true, false, null, null);
				}
			}
			public static string GetSpecialProps
			{
				get
				{
					return ScriptLocalization.Get("Map/Mission/GetSpecialProps", true, 0, true, false, null, null);
				}
			}
			public static string KillMonster
			{
				get
				{
					return ScriptLocalization.Get("Map/Mission/KillMonster", true, 0, true, false, null, null);
				}
			}
			public static string MeetNegativeEvt
			{
				get
				{
					return ScriptLocalization.Get("Map/Mission/MeetNegativeEvt", true, 0, true, false, null, null);
				}
			}
			public static string OpenGoldenTreasure
			{
				get
				{
					return ScriptLocalization.Get("Map/Mission/OpenGoldenTreasure", true, 0, true, false, null, null);
				}
			}
			public static string ThrowDice
			{
				get
				{
					return ScriptLocalization.Get("Map/Mission/ThrowDice", true, 0, true, false, null, null);
				}
			}
			public static string UseItem
			{
				get
				{
					return ScriptLocalization.Get("Map/Mission/UseItem", true, 0, true, false, null, null);
				}
			}
		}

		/// <summary>
		/// This class holds three keys under "Map/Mission/UI/". The deeper "Map/Mission/UI/Tip/"
		/// keys sit in Map_Mission_UI_Tip, so each underscore in a class name stands for one slash
		/// in the path.
		/// </summary>
		public static class Map_Mission_UI
		{
			public static string Award
			{
				get
				{
					return ScriptLocalization.Get("Map/Mission/UI/Award", true, 0, true, false, null, null);
				}
			}
			public static string Mission
			{
				get
				{
					return ScriptLocalization.Get("Map/Mission/UI/Mission", true, 0, true, false, null, null);
				}
			}
			public static string Receive
			{
				get
				{
					return ScriptLocalization.Get("Map/Mission/UI/Receive", true, 0, true, false, null, null);
				}
			}
		}

		/// <summary>
		/// The class holds two keys three folders below "Map". Its class name, Map_Mission_UI_Tip,
		/// spells out that full path with underscores.
		/// </summary>
		public static class Map_Mission_UI_Tip
		{
			public static string MissionRefreshDesc
			{
				get
				{
					return ScriptLocalization.Get("Map/Mission/UI/Tip/MissionRefreshDesc", true, 0, true, false, null, null);
				}
			}
			public static string MissionRefreshTitle
			{
				get
				{
					return ScriptLocalization.Get("Map/Mission/UI/Tip/MissionRefreshTitle", true, 0, true, false, null, null);
				}
			}
		}

		/// <summary>
		/// The class holds twenty-three keys under "UI/Faith/". Armor, Attack, Crit and Hp each
		/// have an Info key and a Title key. Five lowercase names come last, placed by ordinal
		/// order.
		/// </summary>
		public static class UI_Faith
		{
			/// <summary>
			/// ArmorInfo and ArmorTitle are separate lookups. Showing both means two reads and two
			/// calls to Get.
			/// </summary>
			public static string ArmorInfo
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/ArmorInfo", true, 0, true, false, null, null);
				}
			}
			public static string ArmorTitle
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/ArmorTitle", true, 0, true, false, null, null);
				}
			}
			public static string AttackInfo
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/AttackInfo", true, 0, true, false, null, null);
				}
			}
			public static string AttackTitle
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/AttackTitle", true, 0, true, false, null, null);
				}
			}
			public static string CritInfo
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/CritInfo", true, 0, true, false, null, null);
				}
			}
			public static string CritTitle
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/CritTitle", true, 0, true, false, null, null);
				}
			}
			public static string CurrentLevel
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/CurrentLevel", true, 0, true, false, null, null);
				}
			}
			public static string Endless
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/Endless", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// The property Faith reads "UI/Faith/Faith", where the last segment repeats the folder
			/// name. C# allows this because the property name differs from its enclosing class,
			/// UI_Faith.
			/// </summary>
			public static string Faith
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/Faith", true, 0, true, false, null, null);
				}
			}
			public static string HpInfo
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/HpInfo", true, 0, true, false, null, null);
				}
			}
			public static string HpTitle
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/HpTitle", true, 0, true, false, null, null);
				}
			}
			public static string KilledMonsterNow
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/KilledMonsterNow", true, 0, true, false, null, null);
				}
			}
			public static string KilledMonsterSum
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/KilledMonsterSum", true, 0, true, false, null, null);
				}
			}
			public static string Level
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/Level", true, 0, true, false, null, null);
				}
			}
			public static string LongestLevel
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/LongestLevel", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// The key contains a space, "Lv Up". The property name uses an underscore because C#
			/// identifiers cannot contain spaces. Searching the code for "Lv_Up" will not find the
			/// key text, and editing the key requires keeping the space inside the literal.
			/// </summary>
			public static string Lv_Up
			{
				get
				{
					// The literal must keep the space. Writing "UI/Faith/Lv_Up" here would request
					// a different key from the one this property has always read.
					return ScriptLocalization.Get("UI/Faith/Lv Up", true, 0, true, false, null, null);
				}
			}
			public static string OpenRound
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/OpenRound", true, 0, true, false, null, null);
				}
			}
			public static string SuccessRatio
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/SuccessRatio", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// This and the next four names are lowercase and are used exactly as the keys spell
			/// them. Since the key path is copied verbatim, "UI/Faith/feng" is requested in
			/// lowercase.
			/// </summary>
			public static string feng
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/feng", true, 0, true, false, null, null);
				}
			}
			public static string huo
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/huo", true, 0, true, false, null, null);
				}
			}
			public static string shui
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/shui", true, 0, true, false, null, null);
				}
			}
			public static string tu
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/tu", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// zhoumu is the last key in the class under ordinal order, after the other lowercase
			/// names beginning with f, h, s and t.
			/// </summary>
			public static string zhoumu
			{
				get
				{
					return ScriptLocalization.Get("UI/Faith/zhoumu", true, 0, true, false, null, null);
				}
			}
		}

		/// <summary>
		/// The class holds sixteen keys under "UI/Map/". The keys "UI/Map/Build/..." are not here;
		/// they belong to UI_Map_Build, following the one-class-per-folder layout.
		/// </summary>
		public static class UI_Map
		{
			public static string Achievement
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/Achievement", true, 0, true, false, null, null);
				}
			}
			public static string Back
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/Back", true, 0, true, false, null, null);
				}
			}
			public static string Document
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/Document", true, 0, true, false, null, null);
				}
			}
			public static string Loading
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/Loading", true, 0, true, false, null, null);
				}
			}
			public static string New_skills
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/New_skills", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// PICKUP is all capitals in both the property name and the key literal. The literal,
			/// not the property name, decides which key is requested.
			/// </summary>
			public static string PICKUP
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/PICKUP", true, 0, true, false, null, null);
				}
			}
			public static string Quit
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/Quit", true, 0, true, false, null, null);
				}
			}
			public static string RestartBattle
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/RestartBattle", true, 0, true, false, null, null);
				}
			}
			public static string RoleInfoUI
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/RoleInfoUI", true, 0, true, false, null, null);
				}
			}
			public static string StoryCollect
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/StoryCollect", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// Five lowercase keys follow StoryCollect: chushou, close, diuqi, shiyong and suicide.
			/// They come last because lowercase letters sort after capitals, and they sit among
			/// goddess in plain ordinal order.
			/// </summary>
			public static string chushou
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/chushou", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// Unlike Back and Quit above, this key is lowercase, "UI/Map/close", and is passed
			/// exactly so.
			/// </summary>
			public static string close
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/close", true, 0, true, false, null, null);
				}
			}
			public static string diuqi
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/diuqi", true, 0, true, false, null, null);
				}
			}
			public static string goddess
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/goddess", true, 0, true, false, null, null);
				}
			}
			public static string shiyong
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/shiyong", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// suicide is the final key under "UI/Map/" in ordinal order. New lowercase keys
			/// starting with a letter after 's' would go after it.
			/// </summary>
			public static string suicide
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/suicide", true, 0, true, false, null, null);
				}
			}
		}

		public static partial class UI_Map_Build
		{
			/// <summary>
			/// These keys sit under "UI/Map/Build/". BuildAll, BuildGem, BuildJewelry and
			/// BuildLegend each have a companion key ending in "Des", and BuildChooseUnlock has
			/// both a Desc key and a Title key. Each is a separate lookup.
			/// </summary>
			public static string BuildAll
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/Build/BuildAll", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// BuildAllDes follows BuildAll because a string that is a prefix of another sorts
			/// first in ordinal order. The Des keys use "Des", not the "Desc" of
			/// BuildChooseUnlockDesc, so the suffix must be copied per key rather than assumed.
			/// </summary>
			public static string BuildAllDes
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/Build/BuildAllDes", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// BuildChooseUnlockDesc sorts before BuildChooseUnlockTitle because 'D' comes before
			/// 'T'. This pair uses Desc and Title, unlike the Build…Des pairs around it.
			/// </summary>
			public static string BuildChooseUnlockDesc
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/Build/BuildChooseUnlockDesc", true, 0, true, false, null, null);
				}
			}
			public static string BuildChooseUnlockTitle
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/Build/BuildChooseUnlockTitle", true, 0, true, false, null, null);
				}
			}
			public static string BuildGem
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/Build/BuildGem", true, 0, true, false, null, null);
				}
			}
			public static string BuildGemDes
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/Build/BuildGemDes", true, 0, true, false, null, null);
				}
			}
			public static string BuildJewelry
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/Build/BuildJewelry", true, 0, true, false, null, null);
				}
			}
			public static string BuildJewelryDes
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/Build/BuildJewelryDes", true, 0, true, false, null, null);
				}
			}
			public static string BuildLegend
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/Build/BuildLegend", true, 0, true, false, null, null);
				}
			}
			/// <summary>
			/// BuildLegendDes is the last property in the class. As with every getter here, the
			/// returned string is whatever Get yields for the literal key, with nothing added in
			/// this code.
			/// </summary>
			public static string BuildLegendDes
			{
				get
				{
					return ScriptLocalization.Get("UI/Map/Build/BuildLegendDes", true, 0, true, false, null, null);
				}
			}
		}
	}
}
