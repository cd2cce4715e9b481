/*
 * Gives the game's scripts named, read-only static properties for translated interface texts, each
 * returning ScriptLocalization.Get for one fixed term path in the language active at the moment of
 * the read. Nested static classes group the terms by path: the path up to the term name becomes
 * the class name with slashes replaced by underscores, and the term name becomes the property
 * name. No property caches anything or shares state with another, so no call order is needed and
 * every read performs a fresh lookup.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static partial class Data_ItemName
		{
			/// <summary>
			/// The key keeps the term name's own underscores. Only the class name's underscores
			/// stand for slashes, so Data_ItemName with Item_Name_999 gives
			/// "Data/ItemName/Item_Name_999" and not a deeper path such as
			/// "Data/ItemName/Item/Name/999". The getter returns Get's result unchanged. It adds no
			/// null or empty check, so a caller sees exactly what Get yields for this term.
			/// </summary>
			public static string Item_Name_999 { get { return ScriptLocalization.Get("Data/ItemName/Item_Name_999"); } } 
		}

		/// <summary>
		/// Members are listed in ordinal string order of the term name, from BuildBuy to TakeARest,
		/// as in each group of this file. Placing a new term at its ordinal position keeps every
		/// term findable by scanning down the list.
		/// </summary>
		public static class Data_MapInScript_BuildUpUIManager
		{
			/// <summary>
			/// A typo in the key literal still compiles. It only shows at run time, when Get is
			/// asked for a term that does not exist as written. Renaming the property instead
			/// breaks each caller at compile time. So an edit to the literal has to be checked
			/// against the stored term names, because the compiler cannot check it.
			/// </summary>
			public static string BuildBuy { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildBuy"); } } 
			public static string BuildChooseFull { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildChooseFull"); } } 
			public static string BuildDice { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildDice"); } } 
			public static string BuildDrop { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildDrop"); } } 
			public static string BuildExit { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildExit"); } } 
			public static string BuildIcon { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildIcon"); } } 
			public static string BuildLevel { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildLevel"); } } 
			/// <summary>
			/// BuildNextPlayerInfo and BuildPlayerInfo, further down, read two separate terms. Each
			/// getter reads only its own key, so picking the wrong one compiles and quietly shows
			/// the other text.
			/// </summary>
			public static string BuildNextPlayerInfo { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildNextPlayerInfo"); } } 
			/// <summary>
			/// BuildNotEnough, BuildNotSuitClassId and BuildNotUnlock each hold their own full key.
			/// None of them is derived from BuildUnlock by adding "Not", because each getter
			/// carries its whole path as one literal.
			/// </summary>
			public static string BuildNotEnough { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildNotEnough"); } } 
			public static string BuildNotSuitClassId { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildNotSuitClassId"); } } 
			public static string BuildNotUnlock { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildNotUnlock"); } } 
			public static string BuildPassive { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildPassive"); } } 
			public static string BuildPlayerInfo { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildPlayerInfo"); } } 
			public static string BuildUnlock { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildUnlock"); } } 
			/// <summary>
			/// TakeARest is the one name in this group without the Build prefix. Its key still sits
			/// under the BuildUpUIManager path, because group membership follows the path in the
			/// literal and not the name prefix.
			/// </summary>
			public static string TakeARest { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/TakeARest"); } } 
		}

		/// <summary>
		/// A class with a single member follows the same rule. Data_MapInScript_Cook turns into the
		/// path Data/MapInScript/Cook, and the term name CantCookHere closes the key.
		/// </summary>
		public static class Data_MapInScript_Cook
		{
			/// <summary>
			/// This term is separate from Event_StartCook under EventDescript. The two live on
			/// different paths, so changing one translation leaves the other untouched.
			/// </summary>
			public static string CantCookHere { get { return ScriptLocalization.Get("Data/MapInScript/Cook/CantCookHere"); } } 
		}

		public static class Data_MapInScript_DeadInfoUIManager
		{
			/// <summary>
			/// DeadInfo is a property and not a const. It therefore cannot be a switch case label,
			/// an attribute argument or a const initializer. Such uses need the literal key itself,
			/// and Get must still be called to turn that key into text.
			/// </summary>
			public static string DeadInfo { get { return ScriptLocalization.Get("Data/MapInScript/DeadInfoUIManager/DeadInfo"); } } 
		}

		/// <summary>
		/// Ten of the eleven terms here start with Drag. ItemWithMaxHpCantUse does not, yet its key
		/// shares the same Data/MapInScript/DragItem path.
		/// </summary>
		public static class Data_MapInScript_DragItem
		{
			public static string DragDrop { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragDrop"); } } 
			/// <summary>
			/// This term is about the equip bar but sits under the DragItem path, not under
			/// EquipBarUIManager. Text about the equip bar is therefore spread over two groups.
			/// </summary>
			public static string DragEquipBarFull { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragEquipBarFull"); } } 
			public static string DragEquipExist { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragEquipExist"); } } 
			public static string DragHaveSeen { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragHaveSeen"); } } 
			public static string DragItemSpecial { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragItemSpecial"); } } 
			/// <summary>
			/// DragItemUse and DragUseItem, further down, differ only in word order and read two
			/// distinct keys. Swapping one for the other compiles and shows the other term's text.
			/// </summary>
			public static string DragItemUse { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragItemUse"); } } 
			public static string DragSell { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragSell"); } } 
			/// <summary>
			/// DragUpdateOrNot and DragUpdateSucc share the DragUpdate stem, but they are separate
			/// keys with no link between them in code.
			/// </summary>
			public static string DragUpdateOrNot { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragUpdateOrNot"); } } 
			public static string DragUpdateSucc { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragUpdateSucc"); } } 
			public static string DragUseItem { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragUseItem"); } } 
			/// <summary>
			/// Only the last segment of the key matches the property name. nameof on this property
			/// yields "ItemWithMaxHpCantUse" alone, not the four-segment key that Get receives.
			/// </summary>
			public static string ItemWithMaxHpCantUse { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/ItemWithMaxHpCantUse"); } } 
		}

		/// <summary>
		/// Holds two terms under the Data/MapInScript/EquipBarUIManager path.
		/// </summary>
		public static class Data_MapInScript_EquipBarUIManager
		{
			/// <summary>
			/// The EquipBar stem appears both in the path and in the term name, so the full key
			/// repeats it: "Data/MapInScript/EquipBarUIManager/EquipBarCantEquip".
			/// </summary>
			public static string EquipBarCantEquip { get { return ScriptLocalization.Get("Data/MapInScript/EquipBarUIManager/EquipBarCantEquip"); } } 
			public static string EquipBarUnlock { get { return ScriptLocalization.Get("Data/MapInScript/EquipBarUIManager/EquipBarUnlock"); } } 
		}

		/// <summary>
		/// Holds sixty terms, each named with an Event_ prefix that is part of the key itself.
		/// Forty-seven of them match a property of Data_MapInScript_EventDescriptInMainEvent once
		/// Event_ is removed. The two groups run in parallel, but their members are not
		/// interchangeable.
		/// </summary>
		public static class Data_MapInScript_EventDescript
		{
			/// <summary>
			/// Worked key: Data_MapInScript_EventDescript becomes the path
			/// Data/MapInScript/EventDescript. The term Event_Armor keeps its underscore, so Get
			/// receives "Data/MapInScript/EventDescript/Event_Armor".
			/// </summary>
			public static string Event_Armor { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_Armor"); } } 
			public static string Event_ArmorContinue { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_ArmorContinue"); } } 
			public static string Event_ArmorToItem { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_ArmorToItem"); } } 
			public static string Event_Attack { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_Attack"); } } 
			public static string Event_AttackOnce { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_AttackOnce"); } } 
			/// <summary>
			/// Event_AvoidNegativeEvents has no counterpart in EventDescriptInMainEvent. A caller
			/// that maps between the two groups by stripping Event_ finds no match for it.
			/// </summary>
			public static string Event_AvoidBattle { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_AvoidBattle"); } } 
			public static string Event_AvoidNegativeEvents { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_AvoidNegativeEvents"); } } 
			public static string Event_CoinToChoose { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_CoinToChoose"); } } 
			public static string Event_CoinToCyanCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_CoinToCyanCard"); } } 
			public static string Event_CoinToHp { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_CoinToHp"); } } 
			public static string Event_CoinToItemOrEquip { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_CoinToItemOrEquip"); } } 
			public static string Event_CoinToPurpleCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_CoinToPurpleCard"); } } 
			public static string Event_CoinToRedCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_CoinToRedCard"); } } 
			public static string Event_CoinToStarve { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_CoinToStarve"); } } 
			/// <summary>
			/// This key is separate from EventControlDiceStart under EventManager. The two names
			/// share ControlDice but read different paths.
			/// </summary>
			public static string Event_ControlDice { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_ControlDice"); } } 
			public static string Event_Crit { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_Crit"); } } 
			public static string Event_CritOnce { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_CritOnce"); } } 
			/// <summary>
			/// Event_DropAnItem, Event_EatAnItem and Event_LoseAnItem exist only in this group.
			/// Event_DropAnReward, on the next line, is the one Drop term with a twin in
			/// EventDescriptInMainEvent.
			/// </summary>
			public static string Event_DropAnItem { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_DropAnItem"); } } 
			public static string Event_DropAnReward { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_DropAnReward"); } } 
			public static string Event_EatAnItem { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_EatAnItem"); } } 
			/// <summary>
			/// Event_EventNowEnd, Event_Gain and Event_MainEvent also have no counterpart in
			/// EventDescriptInMainEvent.
			/// </summary>
			public static string Event_EventNowEnd { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_EventNowEnd"); } } 
			public static string Event_Gain { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_Gain"); } } 
			public static string Event_GetCyanCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_GetCyanCard"); } } 
			public static string Event_GetEachCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_GetEachCard"); } } 
			public static string Event_GetItemOrEquip { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_GetItemOrEquip"); } } 
			public static string Event_GetPurpleCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_GetPurpleCard"); } } 
			public static string Event_GetRedCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_GetRedCard"); } } 
			/// <summary>
			/// Event_Hp, Event_HpMax, Event_HpProb and the seven HpTo terms all have prefix-free
			/// twins in EventDescriptInMainEvent. The HpMaxPercent and HpPercent terms exist only
			/// there.
			/// </summary>
			public static string Event_Hp { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_Hp"); } } 
			public static string Event_HpMax { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_HpMax"); } } 
			public static string Event_HpProb { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_HpProb"); } } 
			public static string Event_HpToArmor { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_HpToArmor"); } } 
			public static string Event_HpToAttackR { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_HpToAttackR"); } } 
			public static string Event_HpToChoose { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_HpToChoose"); } } 
			public static string Event_HpToCoin { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_HpToCoin"); } } 
			public static string Event_HpToCritR { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_HpToCritR"); } } 
			public static string Event_HpToItem { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_HpToItem"); } } 
			public static string Event_HpToStarve { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_HpToStarve"); } } 
			/// <summary>
			/// The term name ends in Coins. The matching property in EventDescriptInMainEvent is
			/// ItemToCoin, so deriving one key from the other by removing Event_ leaves the result
			/// one letter off.
			/// </summary>
			public static string Event_ItemToCoins { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_ItemToCoins"); } } 
			public static string Event_ItemToHp { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_ItemToHp"); } } 
			public static string Event_ItemToItemOrEquip { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_ItemToItemOrEquip"); } } 
			public static string Event_LoseAnItem { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_LoseAnItem"); } } 
			/// <summary>
			/// Event_LowerThanARecoverHp has no counterpart in EventDescriptInMainEvent.
			/// </summary>
			public static string Event_LowerThanARecoverHp { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_LowerThanARecoverHp"); } } 
			public static string Event_MainEvent { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_MainEvent"); } } 
			public static string Event_Money { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_Money"); } } 
			/// <summary>
			/// Event_SetATreasure, Event_StartABattle and Event_StartCook likewise exist only in
			/// this group.
			/// </summary>
			public static string Event_SetATreasure { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_SetATreasure"); } } 
			public static string Event_StartABattle { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_StartABattle"); } } 
			public static string Event_StartCook { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_StartCook"); } } 
			/// <summary>
			/// Event_Starve and Event_StarveProb are followed by eleven StarveTo terms. All
			/// thirteen Starve terms also exist, without the prefix, in EventDescriptInMainEvent.
			/// </summary>
			public static string Event_Starve { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_Starve"); } } 
			public static string Event_StarveProb { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_StarveProb"); } } 
			public static string Event_StarveToArmor { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_StarveToArmor"); } } 
			public static string Event_StarveToAttackR { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_StarveToAttackR"); } } 
			public static string Event_StarveToChoose { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_StarveToChoose"); } } 
			public static string Event_StarveToCoin { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_StarveToCoin"); } } 
			public static string Event_StarveToCritR { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_StarveToCritR"); } } 
			public static string Event_StarveToHp { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_StarveToHp"); } } 
			public static string Event_StarveToItem { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_StarveToItem"); } } 
			public static string Event_StarveToItemOrEquip { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_StarveToItemOrEquip"); } } 
			public static string Event_StarveToItemOrEquipOrMonster { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_StarveToItemOrEquipOrMonster"); } } 
			public static string Event_StarveToMonsterOrNoEvent { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_StarveToMonsterOrNoEvent"); } } 
			public static string Event_StarveToMonsters { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_StarveToMonsters"); } } 
		}

		/// <summary>
		/// Holds fifty-two terms without the Event_ prefix. Forty-seven of them match an
		/// EventDescript term. ArmorPercent, AttackPercent, HpMaxPercent, HpPercent and ItemToCoin
		/// exist only here.
		/// </summary>
		public static class Data_MapInScript_EventDescriptInMainEvent
		{
			public static string Armor { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/Armor"); } } 
			public static string ArmorContinue { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/ArmorContinue"); } } 
			/// <summary>
			/// ArmorPercent and AttackPercent have no Event_ twin in EventDescript. A caller
			/// mapping from that group by adding or removing the prefix never reaches them.
			/// </summary>
			public static string ArmorPercent { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/ArmorPercent"); } } 
			public static string ArmorToItem { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/ArmorToItem"); } } 
			/// <summary>
			/// Attack reads "Data/MapInScript/EventDescriptInMainEvent/Attack", while Event_Attack
			/// reads "Data/MapInScript/EventDescript/Event_Attack". They differ in both path and
			/// term name, so their texts are translated independently.
			/// </summary>
			public static string Attack { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/Attack"); } } 
			public static string AttackOnce { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/AttackOnce"); } } 
			public static string AttackPercent { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/AttackPercent"); } } 
			public static string AvoidBattle { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/AvoidBattle"); } } 
			public static string CoinToChoose { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/CoinToChoose"); } } 
			public static string CoinToCyanCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/CoinToCyanCard"); } } 
			public static string CoinToHp { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/CoinToHp"); } } 
			public static string CoinToItemOrEquip { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/CoinToItemOrEquip"); } } 
			public static string CoinToPurpleCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/CoinToPurpleCard"); } } 
			public static string CoinToRedCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/CoinToRedCard"); } } 
			public static string CoinToStarve { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/CoinToStarve"); } } 
			public static string Crit { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/Crit"); } } 
			public static string CritOnce { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/CritOnce"); } } 
			public static string DropAnReward { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/DropAnReward"); } } 
			public static string GetCyanCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/GetCyanCard"); } } 
			public static string GetEachCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/GetEachCard"); } } 
			public static string GetItemOrEquip { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/GetItemOrEquip"); } } 
			public static string GetPurpleCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/GetPurpleCard"); } } 
			public static string GetRedCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/GetRedCard"); } } 
			public static string Hp { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/Hp"); } } 
			public static string HpMax { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/HpMax"); } } 
			/// <summary>
			/// HpMaxPercent and HpPercent sit between HpMax and HpProb because of ordinal order.
			/// "HpMax" is a prefix of "HpMaxPercent", 'M' sorts before 'P', and "Pe" sorts before
			/// "Pr".
			/// </summary>
			public static string HpMaxPercent { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/HpMaxPercent"); } } 
			public static string HpPercent { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/HpPercent"); } } 
			public static string HpProb { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/HpProb"); } } 
			public static string HpToArmor { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/HpToArmor"); } } 
			public static string HpToAttackR { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/HpToAttackR"); } } 
			public static string HpToChoose { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/HpToChoose"); } } 
			public static string HpToCoin { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/HpToCoin"); } } 
			public static string HpToCritR { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/HpToCritR"); } } 
			public static string HpToItem { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/HpToItem"); } } 
			public static string HpToStarve { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/HpToStarve"); } } 
			/// <summary>
			/// The singular ItemToCoin here stands against Event_ItemToCoins in EventDescript, so
			/// these two keys differ by more than the prefix.
			/// </summary>
			public static string ItemToCoin { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/ItemToCoin"); } } 
			public static string ItemToHp { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/ItemToHp"); } } 
			public static string ItemToItemOrEquip { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/ItemToItemOrEquip"); } } 
			public static string Money { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/Money"); } } 
			public static string Starve { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/Starve"); } } 
			public static string StarveProb { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/StarveProb"); } } 
			public static string StarveToArmor { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/StarveToArmor"); } } 
			public static string StarveToAttackR { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/StarveToAttackR"); } } 
			public static string StarveToChoose { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/StarveToChoose"); } } 
			public static string StarveToCoin { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/StarveToCoin"); } } 
			public static string StarveToCritR { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/StarveToCritR"); } } 
			public static string StarveToHp { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/StarveToHp"); } } 
			public static string StarveToItem { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/StarveToItem"); } } 
			public static string StarveToItemOrEquip { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/StarveToItemOrEquip"); } } 
			public static string StarveToItemOrEquipOrMonster { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/StarveToItemOrEquipOrMonster"); } } 
			public static string StarveToMonsterOrNoEvent { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/StarveToMonsterOrNoEvent"); } } 
			/// <summary>
			/// This term closes the group, just as Event_StarveToMonsters closes EventDescript. The
			/// tails of the two groups line up term for term from Starve onward.
			/// </summary>
			public static string StarveToMonsters { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/StarveToMonsters"); } } 
		}

		/// <summary>
		/// Holds two terms under the Data/MapInScript/EventManager path.
		/// </summary>
		public static class Data_MapInScript_EventManager
		{
			/// <summary>
			/// This key is distinct from Event_ControlDice in EventDescript, although both names
			/// mention ControlDice.
			/// </summary>
			public static string EventControlDiceStart { get { return ScriptLocalization.Get("Data/MapInScript/EventManager/EventControlDiceStart"); } } 
			public static string EventKeepFormat { get { return ScriptLocalization.Get("Data/MapInScript/EventManager/EventKeepFormat"); } } 
		}

		public static partial class Data_MapInScript_ItemTipUIManager
		{
			/// <summary>
			/// ItemTipEquip and ItemTipEquipDesc are two independent keys, as are ItemTipGem and
			/// ItemTipGemDesc. No Desc text is built from its shorter sibling by code.
			/// </summary>
			public static string ItemTipEquip { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipEquip"); } } 
			public static string ItemTipEquipDesc { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipEquipDesc"); } } 
			/// <summary>
			/// ItemTipFormatCompare and ItemTipFormatCompareEquiped are distinct keys. The second
			/// extends the first with Equiped, spelled exactly as in the literal.
			/// </summary>
			public static string ItemTipFormatCompare { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipFormatCompare"); } } 
			public static string ItemTipFormatCompareEquiped { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipFormatCompareEquiped"); } } 
			public static string ItemTipFormatFood { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipFormatFood"); } } 
			public static string ItemTipFormatLegend { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipFormatLegend"); } } 
			public static string ItemTipFormatPassive { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipFormatPassive"); } } 
			public static string ItemTipFormatProperty { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipFormatProperty"); } } 
			public static string ItemTipGem { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipGem"); } } 
			public static string ItemTipGemDesc { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipGemDesc"); } } 
			public static string ItemTipLock { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipLock"); } } 
			public static string ItemTipNeedFood { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipNeedFood"); } } 
			public static string ItemTipNotId { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipNotId"); } } 
			public static string ItemTipNotShow { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipNotShow"); } } 
			/// <summary>
			/// ItemTipProp is a separate key from ItemTipFormatProperty above. The shorter name is
			/// not an alias for the longer one.
			/// </summary>
			public static string ItemTipProp { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipProp"); } } 
			public static string ItemTipRune { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipRune"); } } 
		}

	}
}
