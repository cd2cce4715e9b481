/*
 * Maps fixed keys to translated strings through read-only static properties, grouped in nested
 * static classes with one class per key category. Every getter passes a string literal of the form
 * "Data/<Category>/<PropertyName>" and the constant true to the enclosing class's Get, then
 * returns its result unchanged. Nothing is cached or stored, so there is no shared state and no
 * required call order, and each read of a property is a separate lookup. Callers reach a value by
 * its full path, for example ScriptLocalization.Data_ItemName.Item_Name_3.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{

		public static partial class Data_Equipment
		{
			/// <summary>
			/// The key is a literal that is not built from the property name, so renaming the
			/// property leaves the lookup unchanged. Editing only the literal makes callers read a
			/// different entry while they still compile, so the name and the last path segment have
			/// to be changed together.
			/// </summary>
			public static string Equipment_Name1503 { get { return Get("Data/Equipment/Equipment_Name1503", true ); } }
			/// <summary>
			/// Each getter calls Get again on every read. Code that shows the same name many times
			/// in a frame can read the property once and keep the string in a local.
			/// </summary>
			public static string Equipment_Name1504 { get { return Get("Data/Equipment/Equipment_Name1504", true ); } }
			public static string Equipment_Name1505 { get { return Get("Data/Equipment/Equipment_Name1505", true ); } }
			/// <summary>
			/// The constant true is passed the same way in every getter of this class, so all
			/// equipment keys are looked up under the same setting of Get's second parameter.
			/// </summary>
			public static string Equipment_Name1506 { get { return Get("Data/Equipment/Equipment_Name1506", true ); } }
			public static string Equipment_Name1507 { get { return Get("Data/Equipment/Equipment_Name1507", true ); } }
			/// <summary>
			/// The numbering jumps here from 1507 to 1509, and in other places in this list as
			/// well. A key whose number has no property can't be read through this class and needs
			/// a direct call to Get with its path.
			/// </summary>
			public static string Equipment_Name1509 { get { return Get("Data/Equipment/Equipment_Name1509", true ); } }
			public static string Equipment_Name1510 { get { return Get("Data/Equipment/Equipment_Name1510", true ); } }
			public static string Equipment_Name1511 { get { return Get("Data/Equipment/Equipment_Name1511", true ); } }
			public static string Equipment_Name1512 { get { return Get("Data/Equipment/Equipment_Name1512", true ); } }
			public static string Equipment_Name1513 { get { return Get("Data/Equipment/Equipment_Name1513", true ); } }
			public static string Equipment_Name1515 { get { return Get("Data/Equipment/Equipment_Name1515", true ); } }
			public static string Equipment_Name1516 { get { return Get("Data/Equipment/Equipment_Name1516", true ); } }
			/// <summary>
			/// A new equipment key needs a property with exactly the same last segment as its path.
			/// For example, a key "Data/Equipment/Equipment_Name1543" would be read by a property
			/// Equipment_Name1543 whose getter passes that full literal.
			/// </summary>
			public static string Equipment_Name1518 { get { return Get("Data/Equipment/Equipment_Name1518", true ); } }
			public static string Equipment_Name1519 { get { return Get("Data/Equipment/Equipment_Name1519", true ); } }
			public static string Equipment_Name1521 { get { return Get("Data/Equipment/Equipment_Name1521", true ); } }
			public static string Equipment_Name1522 { get { return Get("Data/Equipment/Equipment_Name1522", true ); } }
			public static string Equipment_Name1523 { get { return Get("Data/Equipment/Equipment_Name1523", true ); } }
			public static string Equipment_Name1524 { get { return Get("Data/Equipment/Equipment_Name1524", true ); } }
			public static string Equipment_Name1525 { get { return Get("Data/Equipment/Equipment_Name1525", true ); } }
			public static string Equipment_Name1526 { get { return Get("Data/Equipment/Equipment_Name1526", true ); } }
			public static string Equipment_Name1527 { get { return Get("Data/Equipment/Equipment_Name1527", true ); } }
			public static string Equipment_Name1528 { get { return Get("Data/Equipment/Equipment_Name1528", true ); } }
			public static string Equipment_Name1529 { get { return Get("Data/Equipment/Equipment_Name1529", true ); } }
			/// <summary>
			/// Within this class the properties are in ordinal text order of their names, not
			/// numeric order. Keeping new lines in that order keeps this list easy to compare with
			/// the sorted keys.
			/// </summary>
			public static string Equipment_Name1530 { get { return Get("Data/Equipment/Equipment_Name1530", true ); } }
			public static string Equipment_Name1531 { get { return Get("Data/Equipment/Equipment_Name1531", true ); } }
			public static string Equipment_Name1532 { get { return Get("Data/Equipment/Equipment_Name1532", true ); } }
			public static string Equipment_Name1533 { get { return Get("Data/Equipment/Equipment_Name1533", true ); } }
			public static string Equipment_Name1534 { get { return Get("Data/Equipment/Equipment_Name1534", true ); } }
			public static string Equipment_Name1535 { get { return Get("Data/Equipment/Equipment_Name1535", true ); } }
			public static string Equipment_Name1536 { get { return Get("Data/Equipment/Equipment_Name1536", true ); } }
			public static string Equipment_Name1537 { get { return Get("Data/Equipment/Equipment_Name1537", true ); } }
			public static string Equipment_Name1538 { get { return Get("Data/Equipment/Equipment_Name1538", true ); } }
			public static string Equipment_Name1539 { get { return Get("Data/Equipment/Equipment_Name1539", true ); } }
			public static string Equipment_Name1540 { get { return Get("Data/Equipment/Equipment_Name1540", true ); } }
			public static string Equipment_Name1541 { get { return Get("Data/Equipment/Equipment_Name1541", true ); } }
			/// <summary>
			/// Equipment_Name1542 ends the 15xx run, and the next line starts at 2001. Both runs
			/// fall in the same ordinal sequence because "15" sorts before "20".
			/// </summary>
			public static string Equipment_Name1542 { get { return Get("Data/Equipment/Equipment_Name1542", true ); } }
			/// <summary>
			/// The 2001 to 2004 entries sit before the 25xx ones because the characters after
			/// "Equipment_Name2" are '0' and '5'.
			/// </summary>
			public static string Equipment_Name2001 { get { return Get("Data/Equipment/Equipment_Name2001", true ); } }
			public static string Equipment_Name2002 { get { return Get("Data/Equipment/Equipment_Name2002", true ); } }
			public static string Equipment_Name2003 { get { return Get("Data/Equipment/Equipment_Name2003", true ); } }
			public static string Equipment_Name2004 { get { return Get("Data/Equipment/Equipment_Name2004", true ); } }
			/// <summary>
			/// Equipment_Name2501 through Equipment_Name2509 form an unbroken run of nine getters,
			/// each passing its own name as the last path segment.
			/// </summary>
			public static string Equipment_Name2501 { get { return Get("Data/Equipment/Equipment_Name2501", true ); } }
			public static string Equipment_Name2502 { get { return Get("Data/Equipment/Equipment_Name2502", true ); } }
			public static string Equipment_Name2503 { get { return Get("Data/Equipment/Equipment_Name2503", true ); } }
			public static string Equipment_Name2504 { get { return Get("Data/Equipment/Equipment_Name2504", true ); } }
			public static string Equipment_Name2505 { get { return Get("Data/Equipment/Equipment_Name2505", true ); } }
			public static string Equipment_Name2506 { get { return Get("Data/Equipment/Equipment_Name2506", true ); } }
			/// <summary>
			/// As a static member, each getter can be read without an instance, for example
			/// ScriptLocalization.Data_Equipment.Equipment_Name2507.
			/// </summary>
			public static string Equipment_Name2507 { get { return Get("Data/Equipment/Equipment_Name2507", true ); } }
			public static string Equipment_Name2508 { get { return Get("Data/Equipment/Equipment_Name2508", true ); } }
			public static string Equipment_Name2509 { get { return Get("Data/Equipment/Equipment_Name2509", true ); } }
			/// <summary>
			/// Equipment_Name500 comes last even though 500 is the smallest number here. Ordinal
			/// comparison looks at the character after "Equipment_Name", and '5' sorts after '1'
			/// and '2'.
			/// </summary>
			public static string Equipment_Name500 { get { return Get("Data/Equipment/Equipment_Name500", true ); } }
		}

		/// <summary>
		/// Unlike Data_Equipment, this class is not partial, so its twelve properties are all of
		/// its members. Declaring another class by this name inside ScriptLocalization would be a
		/// compile error.
		/// </summary>
		public static class Data_EventDesc
		{
			/// <summary>
			/// The event keys carry two numbers after "Event_", and the path repeats them exactly.
			/// For example, Event_0_0 reads "Data/EventDesc/Event_0_0".
			/// </summary>
			public static string Event_0_0 { get { return Get("Data/EventDesc/Event_0_0", true ); } }
			/// <summary>
			/// The first number groups the entries: four use 0, four use 1, three use 2 and one
			/// uses 3.
			/// </summary>
			public static string Event_0_1 { get { return Get("Data/EventDesc/Event_0_1", true ); } }
			public static string Event_0_2 { get { return Get("Data/EventDesc/Event_0_2", true ); } }
			public static string Event_0_3 { get { return Get("Data/EventDesc/Event_0_3", true ); } }
			/// <summary>
			/// The group for first number 1 runs from Event_1_0 to Event_1_3, the same
			/// second-number range as group 0.
			/// </summary>
			public static string Event_1_0 { get { return Get("Data/EventDesc/Event_1_0", true ); } }
			public static string Event_1_1 { get { return Get("Data/EventDesc/Event_1_1", true ); } }
			public static string Event_1_2 { get { return Get("Data/EventDesc/Event_1_2", true ); } }
			public static string Event_1_3 { get { return Get("Data/EventDesc/Event_1_3", true ); } }
			/// <summary>
			/// Group 2 stops at Event_2_2, so there is no Event_2_3 property to read.
			/// </summary>
			public static string Event_2_0 { get { return Get("Data/EventDesc/Event_2_0", true ); } }
			public static string Event_2_1 { get { return Get("Data/EventDesc/Event_2_1", true ); } }
			public static string Event_2_2 { get { return Get("Data/EventDesc/Event_2_2", true ); } }
			/// <summary>
			/// Event_3_0 is the only entry with first number 3.
			/// </summary>
			public static string Event_3_0 { get { return Get("Data/EventDesc/Event_3_0", true ); } }
		}

		/// <summary>
		/// This class holds a single getter and is not partial. Its path segment
		/// "EventDescRandomSen" differs from "EventDesc", so its keys are separate entries even
		/// where a property name looks like one in Data_EventDesc.
		/// </summary>
		public static class Data_EventDescRandomSen
		{
			/// <summary>
			/// Event_113 has one number after "Event_", unlike the two-number names in
			/// Data_EventDesc. The two classes don't share a key pattern.
			/// </summary>
			public static string Event_113 { get { return Get("Data/EventDescRandomSen/Event_113", true ); } }
		}

		/// <summary>
		/// Data_ItemDesc is not partial, so the fifty-seven getters below are its whole member
		/// list. Each one reads a path under "Data/ItemDesc/" ending with the property name.
		/// </summary>
		public static class Data_ItemDesc
		{
			/// <summary>
			/// The names sort as text. That is why Item_Desc_0 and Item_Desc_1 come first and
			/// Item_Desc_10 comes before Item_Desc_2.
			/// </summary>
			public static string Item_Desc_0 { get { return Get("Data/ItemDesc/Item_Desc_0", true ); } }
			public static string Item_Desc_1 { get { return Get("Data/ItemDesc/Item_Desc_1", true ); } }
			/// <summary>
			/// Item_Desc_10 sorts before Item_Desc_1000 because it is a prefix of it, and a shorter
			/// prefix sorts first in ordinal order.
			/// </summary>
			public static string Item_Desc_10 { get { return Get("Data/ItemDesc/Item_Desc_10", true ); } }
			public static string Item_Desc_1000 { get { return Get("Data/ItemDesc/Item_Desc_1000", true ); } }
			public static string Item_Desc_1001 { get { return Get("Data/ItemDesc/Item_Desc_1001", true ); } }
			public static string Item_Desc_1002 { get { return Get("Data/ItemDesc/Item_Desc_1002", true ); } }
			public static string Item_Desc_1003 { get { return Get("Data/ItemDesc/Item_Desc_1003", true ); } }
			public static string Item_Desc_1004 { get { return Get("Data/ItemDesc/Item_Desc_1004", true ); } }
			public static string Item_Desc_1005 { get { return Get("Data/ItemDesc/Item_Desc_1005", true ); } }
			public static string Item_Desc_1006 { get { return Get("Data/ItemDesc/Item_Desc_1006", true ); } }
			public static string Item_Desc_1007 { get { return Get("Data/ItemDesc/Item_Desc_1007", true ); } }
			/// <summary>
			/// Item_Desc_1008 comes before Item_Desc_11 because, after the shared "1", the
			/// character '0' sorts before '1'.
			/// </summary>
			public static string Item_Desc_1008 { get { return Get("Data/ItemDesc/Item_Desc_1008", true ); } }
			public static string Item_Desc_11 { get { return Get("Data/ItemDesc/Item_Desc_11", true ); } }
			public static string Item_Desc_12 { get { return Get("Data/ItemDesc/Item_Desc_12", true ); } }
			public static string Item_Desc_13 { get { return Get("Data/ItemDesc/Item_Desc_13", true ); } }
			/// <summary>
			/// Item_Desc_2 appears only after every name that starts with "1", in line with the
			/// ordinal order used throughout the file.
			/// </summary>
			public static string Item_Desc_2 { get { return Get("Data/ItemDesc/Item_Desc_2", true ); } }
			public static string Item_Desc_2001 { get { return Get("Data/ItemDesc/Item_Desc_2001", true ); } }
			public static string Item_Desc_2002 { get { return Get("Data/ItemDesc/Item_Desc_2002", true ); } }
			public static string Item_Desc_2003 { get { return Get("Data/ItemDesc/Item_Desc_2003", true ); } }
			/// <summary>
			/// There is no Item_Desc_2004, although Item_Name_2004 has no property in Data_ItemName
			/// either. Both lists skip that number in the same way.
			/// </summary>
			public static string Item_Desc_2005 { get { return Get("Data/ItemDesc/Item_Desc_2005", true ); } }
			public static string Item_Desc_2006 { get { return Get("Data/ItemDesc/Item_Desc_2006", true ); } }
			public static string Item_Desc_2007 { get { return Get("Data/ItemDesc/Item_Desc_2007", true ); } }
			public static string Item_Desc_2008 { get { return Get("Data/ItemDesc/Item_Desc_2008", true ); } }
			public static string Item_Desc_2009 { get { return Get("Data/ItemDesc/Item_Desc_2009", true ); } }
			public static string Item_Desc_2010 { get { return Get("Data/ItemDesc/Item_Desc_2010", true ); } }
			public static string Item_Desc_3 { get { return Get("Data/ItemDesc/Item_Desc_3", true ); } }
			/// <summary>
			/// Item_Desc_30 through Item_Desc_33 exist, but there is no Item_Desc_34 to
			/// Item_Desc_39. Data_ItemName has getters for several of those numbers.
			/// </summary>
			public static string Item_Desc_30 { get { return Get("Data/ItemDesc/Item_Desc_30", true ); } }
			public static string Item_Desc_3001 { get { return Get("Data/ItemDesc/Item_Desc_3001", true ); } }
			public static string Item_Desc_3002 { get { return Get("Data/ItemDesc/Item_Desc_3002", true ); } }
			public static string Item_Desc_3003 { get { return Get("Data/ItemDesc/Item_Desc_3003", true ); } }
			public static string Item_Desc_3004 { get { return Get("Data/ItemDesc/Item_Desc_3004", true ); } }
			public static string Item_Desc_31 { get { return Get("Data/ItemDesc/Item_Desc_31", true ); } }
			public static string Item_Desc_3101 { get { return Get("Data/ItemDesc/Item_Desc_3101", true ); } }
			public static string Item_Desc_3102 { get { return Get("Data/ItemDesc/Item_Desc_3102", true ); } }
			public static string Item_Desc_3103 { get { return Get("Data/ItemDesc/Item_Desc_3103", true ); } }
			public static string Item_Desc_32 { get { return Get("Data/ItemDesc/Item_Desc_32", true ); } }
			public static string Item_Desc_3201 { get { return Get("Data/ItemDesc/Item_Desc_3201", true ); } }
			public static string Item_Desc_3202 { get { return Get("Data/ItemDesc/Item_Desc_3202", true ); } }
			public static string Item_Desc_3203 { get { return Get("Data/ItemDesc/Item_Desc_3203", true ); } }
			public static string Item_Desc_33 { get { return Get("Data/ItemDesc/Item_Desc_33", true ); } }
			public static string Item_Desc_3301 { get { return Get("Data/ItemDesc/Item_Desc_3301", true ); } }
			public static string Item_Desc_3302 { get { return Get("Data/ItemDesc/Item_Desc_3302", true ); } }
			public static string Item_Desc_3303 { get { return Get("Data/ItemDesc/Item_Desc_3303", true ); } }
			/// <summary>
			/// The 34xx, 35xx and 36xx entries have no matching two-digit Item_Desc_34,
			/// Item_Desc_35 or Item_Desc_36. Code that derives the two-digit number from a
			/// four-digit one can't rely on this class to have it.
			/// </summary>
			public static string Item_Desc_3401 { get { return Get("Data/ItemDesc/Item_Desc_3401", true ); } }
			public static string Item_Desc_3402 { get { return Get("Data/ItemDesc/Item_Desc_3402", true ); } }
			public static string Item_Desc_3403 { get { return Get("Data/ItemDesc/Item_Desc_3403", true ); } }
			public static string Item_Desc_3501 { get { return Get("Data/ItemDesc/Item_Desc_3501", true ); } }
			public static string Item_Desc_3502 { get { return Get("Data/ItemDesc/Item_Desc_3502", true ); } }
			public static string Item_Desc_3601 { get { return Get("Data/ItemDesc/Item_Desc_3601", true ); } }
			public static string Item_Desc_3602 { get { return Get("Data/ItemDesc/Item_Desc_3602", true ); } }
			/// <summary>
			/// After the 3xxx block, the single digits 4 through 9 follow in ordinal order.
			/// </summary>
			public static string Item_Desc_4 { get { return Get("Data/ItemDesc/Item_Desc_4", true ); } }
			public static string Item_Desc_5 { get { return Get("Data/ItemDesc/Item_Desc_5", true ); } }
			public static string Item_Desc_6 { get { return Get("Data/ItemDesc/Item_Desc_6", true ); } }
			public static string Item_Desc_7 { get { return Get("Data/ItemDesc/Item_Desc_7", true ); } }
			public static string Item_Desc_8 { get { return Get("Data/ItemDesc/Item_Desc_8", true ); } }
			public static string Item_Desc_9 { get { return Get("Data/ItemDesc/Item_Desc_9", true ); } }
			/// <summary>
			/// Item_Desc_999 is last because its first character after "Item_Desc_" is '9', the
			/// highest of any name here.
			/// </summary>
			public static string Item_Desc_999 { get { return Get("Data/ItemDesc/Item_Desc_999", true ); } }
		}

		public static partial class Data_ItemName
		{
			/// <summary>
			/// Data_ItemName is partial, so members declared in another part of it belong to the
			/// same class. A new getter must not reuse a name from any part, or the build fails.
			/// </summary>
			public static string Item_Name_0 { get { return Get("Data/ItemName/Item_Name_0", true ); } }
			public static string Item_Name_1 { get { return Get("Data/ItemName/Item_Name_1", true ); } }
			public static string Item_Name_10 { get { return Get("Data/ItemName/Item_Name_10", true ); } }
			/// <summary>
			/// The name getters mostly share numbers with Data_ItemDesc. For example,
			/// Item_Name_1000 and Item_Desc_1000 read "Data/ItemName/Item_Name_1000" and
			/// "Data/ItemDesc/Item_Desc_1000".
			/// </summary>
			public static string Item_Name_1000 { get { return Get("Data/ItemName/Item_Name_1000", true ); } }
			public static string Item_Name_1001 { get { return Get("Data/ItemName/Item_Name_1001", true ); } }
			public static string Item_Name_1002 { get { return Get("Data/ItemName/Item_Name_1002", true ); } }
			public static string Item_Name_1003 { get { return Get("Data/ItemName/Item_Name_1003", true ); } }
			public static string Item_Name_1004 { get { return Get("Data/ItemName/Item_Name_1004", true ); } }
			public static string Item_Name_1005 { get { return Get("Data/ItemName/Item_Name_1005", true ); } }
			public static string Item_Name_1006 { get { return Get("Data/ItemName/Item_Name_1006", true ); } }
			public static string Item_Name_1007 { get { return Get("Data/ItemName/Item_Name_1007", true ); } }
			public static string Item_Name_1008 { get { return Get("Data/ItemName/Item_Name_1008", true ); } }
			/// <summary>
			/// The same ordinal rule applies as in Data_ItemDesc: Item_Name_1008 comes before
			/// Item_Name_11, and Item_Name_11 before Item_Name_2.
			/// </summary>
			public static string Item_Name_11 { get { return Get("Data/ItemName/Item_Name_11", true ); } }
			public static string Item_Name_12 { get { return Get("Data/ItemName/Item_Name_12", true ); } }
			public static string Item_Name_13 { get { return Get("Data/ItemName/Item_Name_13", true ); } }
			public static string Item_Name_2 { get { return Get("Data/ItemName/Item_Name_2", true ); } }
			public static string Item_Name_2001 { get { return Get("Data/ItemName/Item_Name_2001", true ); } }
			public static string Item_Name_2002 { get { return Get("Data/ItemName/Item_Name_2002", true ); } }
			public static string Item_Name_2003 { get { return Get("Data/ItemName/Item_Name_2003", true ); } }
			public static string Item_Name_2005 { get { return Get("Data/ItemName/Item_Name_2005", true ); } }
			public static string Item_Name_2006 { get { return Get("Data/ItemName/Item_Name_2006", true ); } }
			public static string Item_Name_2007 { get { return Get("Data/ItemName/Item_Name_2007", true ); } }
			public static string Item_Name_2008 { get { return Get("Data/ItemName/Item_Name_2008", true ); } }
			public static string Item_Name_2009 { get { return Get("Data/ItemName/Item_Name_2009", true ); } }
			public static string Item_Name_2010 { get { return Get("Data/ItemName/Item_Name_2010", true ); } }
			/// <summary>
			/// Item_Name_2011 has no Item_Desc_2011 getter, since Data_ItemDesc stops at 2010.
			/// Pairing a name with its description by number gives no description property here.
			/// </summary>
			public static string Item_Name_2011 { get { return Get("Data/ItemName/Item_Name_2011", true ); } }
			public static string Item_Name_3 { get { return Get("Data/ItemName/Item_Name_3", true ); } }
			/// <summary>
			/// Item_Name_30 to Item_Name_33 each have a matching Item_Desc getter with the same
			/// number.
			/// </summary>
			public static string Item_Name_30 { get { return Get("Data/ItemName/Item_Name_30", true ); } }
			public static string Item_Name_3001 { get { return Get("Data/ItemName/Item_Name_3001", true ); } }
			public static string Item_Name_3002 { get { return Get("Data/ItemName/Item_Name_3002", true ); } }
			public static string Item_Name_3003 { get { return Get("Data/ItemName/Item_Name_3003", true ); } }
			public static string Item_Name_3004 { get { return Get("Data/ItemName/Item_Name_3004", true ); } }
			public static string Item_Name_31 { get { return Get("Data/ItemName/Item_Name_31", true ); } }
			public static string Item_Name_3101 { get { return Get("Data/ItemName/Item_Name_3101", true ); } }
			public static string Item_Name_3102 { get { return Get("Data/ItemName/Item_Name_3102", true ); } }
			public static string Item_Name_3103 { get { return Get("Data/ItemName/Item_Name_3103", true ); } }
			public static string Item_Name_32 { get { return Get("Data/ItemName/Item_Name_32", true ); } }
			public static string Item_Name_3201 { get { return Get("Data/ItemName/Item_Name_3201", true ); } }
			public static string Item_Name_3202 { get { return Get("Data/ItemName/Item_Name_3202", true ); } }
			public static string Item_Name_3203 { get { return Get("Data/ItemName/Item_Name_3203", true ); } }
			public static string Item_Name_33 { get { return Get("Data/ItemName/Item_Name_33", true ); } }
			public static string Item_Name_3301 { get { return Get("Data/ItemName/Item_Name_3301", true ); } }
			public static string Item_Name_3302 { get { return Get("Data/ItemName/Item_Name_3302", true ); } }
			public static string Item_Name_3303 { get { return Get("Data/ItemName/Item_Name_3303", true ); } }
			/// <summary>
			/// Item_Name_34 is the first two-digit name without an Item_Desc counterpart.
			/// Item_Name_35, Item_Name_36, Item_Name_37 and Item_Name_39 follow the same pattern
			/// further down.
			/// </summary>
			public static string Item_Name_34 { get { return Get("Data/ItemName/Item_Name_34", true ); } }
			public static string Item_Name_3401 { get { return Get("Data/ItemName/Item_Name_3401", true ); } }
			public static string Item_Name_3402 { get { return Get("Data/ItemName/Item_Name_3402", true ); } }
			public static string Item_Name_3403 { get { return Get("Data/ItemName/Item_Name_3403", true ); } }
			public static string Item_Name_35 { get { return Get("Data/ItemName/Item_Name_35", true ); } }
			/// <summary>
			/// Item_Name_3501 and Item_Name_3502 pair with Item_Desc_3501 and Item_Desc_3502,
			/// although the two-digit Item_Name_35 just above has no matching description.
			/// </summary>
			public static string Item_Name_3501 { get { return Get("Data/ItemName/Item_Name_3501", true ); } }
			public static string Item_Name_3502 { get { return Get("Data/ItemName/Item_Name_3502", true ); } }
			public static string Item_Name_36 { get { return Get("Data/ItemName/Item_Name_36", true ); } }
			public static string Item_Name_3601 { get { return Get("Data/ItemName/Item_Name_3601", true ); } }
			public static string Item_Name_3602 { get { return Get("Data/ItemName/Item_Name_3602", true ); } }
			/// <summary>
			/// The two-digit names run 30 to 37 and then 39. There is no Item_Name_38 getter in
			/// this part of the class.
			/// </summary>
			public static string Item_Name_37 { get { return Get("Data/ItemName/Item_Name_37", true ); } }
			public static string Item_Name_39 { get { return Get("Data/ItemName/Item_Name_39", true ); } }
			/// <summary>
			/// Item_Name_4 to Item_Name_9 come after every name that starts with "3", again
			/// following ordinal rather than numeric order.
			/// </summary>
			public static string Item_Name_4 { get { return Get("Data/ItemName/Item_Name_4", true ); } }
			public static string Item_Name_5 { get { return Get("Data/ItemName/Item_Name_5", true ); } }
			public static string Item_Name_6 { get { return Get("Data/ItemName/Item_Name_6", true ); } }
			public static string Item_Name_7 { get { return Get("Data/ItemName/Item_Name_7", true ); } }
			public static string Item_Name_8 { get { return Get("Data/ItemName/Item_Name_8", true ); } }
			/// <summary>
			/// Item_Name_9 ends this part of the class. Data_ItemDesc ends with Item_Desc_999
			/// instead, because Data_ItemName declares no Item_Name_999 here.
			/// </summary>
			public static string Item_Name_9 { get { return Get("Data/ItemName/Item_Name_9", true ); } }
		}
	}
}
