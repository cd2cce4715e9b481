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
			/// Reads term Data/ItemName/Item_Name_999. The underscores here belong to the term name
			/// and are copied into the property name unchanged, unlike the underscores in class
			/// names, which stand for slashes in the path. Data_ItemName is partial, so C# merges
			/// every declaration of it into one class at compile time.
			/// </summary>
			public static string Item_Name_999 { get { return ScriptLocalization.Get("Data/ItemName/Item_Name_999"); } } 
		}

		/// <summary>
		/// Groups the terms whose path starts with Data/MapInScript/BuildUpUIManager. Each getter
		/// runs the lookup on every read, so a UI text that stores the returned string keeps the
		/// earlier language after a language change until the property is read again.
		/// </summary>
		public static class Data_MapInScript_BuildUpUIManager
		{
			/// <summary>
			/// Each property holds its key as a string literal. Renaming the property with a
			/// refactoring tool leaves the lookup untouched, but a typo in the literal still
			/// compiles and only shows at run time, when the lookup finds no such term.
			/// </summary>
			public static string BuildBuy { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildBuy"); } } 
			public static string BuildChooseFull { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildChooseFull"); } } 
			public static string BuildDice { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildDice"); } } 
			public static string BuildDrop { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildDrop"); } } 
			public static string BuildExit { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildExit"); } } 
			public static string BuildIcon { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildIcon"); } } 
			/// <summary>
			/// BuildLevel, like every property here, takes no arguments and returns the stored text
			/// as it is, so any values the caller wants shown with it have to be inserted after the
			/// call.
			/// </summary>
			public static string BuildLevel { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildLevel"); } } 
			public static string BuildNextPlayerInfo { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildNextPlayerInfo"); } } 
			/// <summary>
			/// BuildNotEnough, BuildNotUnlock and BuildUnlock read three independent terms. Nothing
			/// here checks game state, so choosing which one to show is left entirely to the
			/// caller.
			/// </summary>
			public static string BuildNotEnough { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildNotEnough"); } } 
			public static string BuildNotSuitClassId { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildNotSuitClassId"); } } 
			public static string BuildNotUnlock { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildNotUnlock"); } } 
			public static string BuildPassive { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildPassive"); } } 
			public static string BuildPlayerInfo { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildPlayerInfo"); } } 
			public static string BuildUnlock { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/BuildUnlock"); } } 
			public static string TakeARest { get { return ScriptLocalization.Get("Data/MapInScript/BuildUpUIManager/TakeARest"); } } 
		}

		/// <summary>
		/// Single-term group for Data/MapInScript/Cook. The class name maps back to the path by
		/// turning each underscore into a slash, so Data_MapInScript_Cook gives
		/// Data/MapInScript/Cook, and CantCookHere then ends the key.
		/// </summary>
		public static class Data_MapInScript_Cook
		{
			public static string CantCookHere { get { return ScriptLocalization.Get("Data/MapInScript/Cook/CantCookHere"); } } 
		}

		/// <summary>
		/// Single-term group for Data/MapInScript/DeadInfoUIManager. The getter does a fresh lookup
		/// whenever the text is read, so it follows the current language without any refresh step
		/// here.
		/// </summary>
		public static class Data_MapInScript_DeadInfoUIManager
		{
			public static string DeadInfo { get { return ScriptLocalization.Get("Data/MapInScript/DeadInfoUIManager/DeadInfo"); } } 
		}

		/// <summary>
		/// Terms under Data/MapInScript/DragItem. Reading DragSell, for example, passes
		/// Data/MapInScript/DragItem/DragSell to ScriptLocalization.Get and returns the text that
		/// term holds for the active language.
		/// </summary>
		public static class Data_MapInScript_DragItem
		{
			public static string DragDrop { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragDrop"); } } 
			public static string DragEquipBarFull { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragEquipBarFull"); } } 
			public static string DragEquipExist { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragEquipExist"); } } 
			public static string DragHaveSeen { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragHaveSeen"); } } 
			public static string DragItemSpecial { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragItemSpecial"); } } 
			public static string DragItemUse { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragItemUse"); } } 
			public static string DragSell { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragSell"); } } 
			/// <summary>
			/// DragUpdateOrNot and DragUpdateSucc are two separate terms. Which of them is shown,
			/// and in what order, is decided entirely by the calling code.
			/// </summary>
			public static string DragUpdateOrNot { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragUpdateOrNot"); } } 
			public static string DragUpdateSucc { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragUpdateSucc"); } } 
			public static string DragUseItem { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/DragUseItem"); } } 
			/// <summary>
			/// ItemWithMaxHpCantUse lacks the Drag prefix of its neighbours but still sits under
			/// the DragItem path. The literal key, not the property name, decides which term is
			/// read.
			/// </summary>
			public static string ItemWithMaxHpCantUse { get { return ScriptLocalization.Get("Data/MapInScript/DragItem/ItemWithMaxHpCantUse"); } } 
		}

		/// <summary>
		/// Terms under Data/MapInScript/EquipBarUIManager, looked up again each time a property is
		/// accessed.
		/// </summary>
		public static class Data_MapInScript_EquipBarUIManager
		{
			public static string EquipBarCantEquip { get { return ScriptLocalization.Get("Data/MapInScript/EquipBarUIManager/EquipBarCantEquip"); } } 
			public static string EquipBarUnlock { get { return ScriptLocalization.Get("Data/MapInScript/EquipBarUIManager/EquipBarUnlock"); } } 
		}

		/// <summary>
		/// Terms under Data/MapInScript/EventDescript, whose last path segment carries an Event_
		/// prefix that the property names copy. Most have a namesake without the prefix in
		/// Data_MapInScript_EventDescriptInMainEvent. For example, Event_CoinToHp here and CoinToHp
		/// there read two distinct terms, so each can hold its own translation.
		/// </summary>
		public static class Data_MapInScript_EventDescript
		{
			public static string Event_Armor { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_Armor"); } } 
			public static string Event_ArmorContinue { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_ArmorContinue"); } } 
			public static string Event_ArmorToItem { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_ArmorToItem"); } } 
			public static string Event_Attack { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_Attack"); } } 
			public static string Event_AttackOnce { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_AttackOnce"); } } 
			public static string Event_AvoidBattle { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_AvoidBattle"); } } 
			public static string Event_AvoidNegativeEvents { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_AvoidNegativeEvents"); } } 
			/// <summary>
			/// The CoinTo family, and the HpTo and StarveTo families below, are spelled out with
			/// one property per term. Nothing builds keys from parts at run time, so a new variant
			/// needs both a new property and a matching term entry.
			/// </summary>
			public static string Event_CoinToChoose { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_CoinToChoose"); } } 
			public static string Event_CoinToCyanCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_CoinToCyanCard"); } } 
			public static string Event_CoinToHp { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_CoinToHp"); } } 
			public static string Event_CoinToItemOrEquip { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_CoinToItemOrEquip"); } } 
			public static string Event_CoinToPurpleCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_CoinToPurpleCard"); } } 
			public static string Event_CoinToRedCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_CoinToRedCard"); } } 
			public static string Event_CoinToStarve { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_CoinToStarve"); } } 
			/// <summary>
			/// Event_ControlDice has no namesake in the main-event group. The same is true of
			/// AvoidNegativeEvents, DropAnItem, EatAnItem, EventNowEnd, Gain, LoseAnItem,
			/// LowerThanARecoverHp, MainEvent, SetATreasure, StartABattle and StartCook. Code that
			/// moves between the two groups by adding or dropping Event_ therefore cannot assume a
			/// match.
			/// </summary>
			public static string Event_ControlDice { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_ControlDice"); } } 
			public static string Event_Crit { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_Crit"); } } 
			public static string Event_CritOnce { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_CritOnce"); } } 
			public static string Event_DropAnItem { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_DropAnItem"); } } 
			public static string Event_DropAnReward { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_DropAnReward"); } } 
			public static string Event_EatAnItem { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_EatAnItem"); } } 
			public static string Event_EventNowEnd { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_EventNowEnd"); } } 
			public static string Event_Gain { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_Gain"); } } 
			public static string Event_GetCyanCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_GetCyanCard"); } } 
			public static string Event_GetEachCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_GetEachCard"); } } 
			public static string Event_GetItemOrEquip { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_GetItemOrEquip"); } } 
			public static string Event_GetPurpleCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_GetPurpleCard"); } } 
			public static string Event_GetRedCard { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_GetRedCard"); } } 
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
			/// Its main-event namesake is ItemToCoin, without the final s. A mapping that only
			/// strips the Event_ prefix turns Event_ItemToCoins into ItemToCoins, which names no
			/// property in that group.
			/// </summary>
			public static string Event_ItemToCoins { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_ItemToCoins"); } } 
			public static string Event_ItemToHp { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_ItemToHp"); } } 
			public static string Event_ItemToItemOrEquip { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_ItemToItemOrEquip"); } } 
			public static string Event_LoseAnItem { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_LoseAnItem"); } } 
			public static string Event_LowerThanARecoverHp { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_LowerThanARecoverHp"); } } 
			public static string Event_MainEvent { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_MainEvent"); } } 
			public static string Event_Money { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_Money"); } } 
			public static string Event_SetATreasure { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_SetATreasure"); } } 
			public static string Event_StartABattle { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_StartABattle"); } } 
			public static string Event_StartCook { get { return ScriptLocalization.Get("Data/MapInScript/EventDescript/Event_StartCook"); } } 
			/// <summary>
			/// Event_Starve and Event_StarveProb, like Event_Hp and Event_HpProb, are separate
			/// terms. The getters add nothing to them, so any amount or chance in the final text
			/// comes from the caller.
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
		/// Terms under Data/MapInScript/EventDescriptInMainEvent, with property names equal to the
		/// last path segment and no prefix. Besides the names it shares with the Event_ group, this
		/// group has four Percent terms that the Event_ group lacks: ArmorPercent, AttackPercent,
		/// HpMaxPercent and HpPercent.
		/// </summary>
		public static class Data_MapInScript_EventDescriptInMainEvent
		{
			public static string Armor { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/Armor"); } } 
			public static string ArmorContinue { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/ArmorContinue"); } } 
			/// <summary>
			/// ArmorPercent reads its own term rather than building on Armor, so each of the pair
			/// has to be translated separately.
			/// </summary>
			public static string ArmorPercent { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/ArmorPercent"); } } 
			public static string ArmorToItem { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/ArmorToItem"); } } 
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
			/// <summary>
			/// Hp, HpMax, HpMaxPercent and HpPercent are four independent lookups, and none of them
			/// calls another.
			/// </summary>
			public static string Hp { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/Hp"); } } 
			public static string HpMax { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/HpMax"); } } 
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
			/// ItemToCoin here pairs with Event_ItemToCoins in the other group. Each literal has to
			/// match its own term exactly, so editing one key gives no reason to change the other.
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
			public static string StarveToMonsters { get { return ScriptLocalization.Get("Data/MapInScript/EventDescriptInMainEvent/StarveToMonsters"); } } 
		}

		/// <summary>
		/// Terms under Data/MapInScript/EventManager.
		/// </summary>
		public static class Data_MapInScript_EventManager
		{
			/// <summary>
			/// EventControlDiceStart lives under the EventManager path, not the EventDescript path,
			/// so it is a different term from Event_ControlDice even though both names contain
			/// ControlDice.
			/// </summary>
			public static string EventControlDiceStart { get { return ScriptLocalization.Get("Data/MapInScript/EventManager/EventControlDiceStart"); } } 
			/// <summary>
			/// EventKeepFormat returns the stored text with no substitution. If the translated text
			/// holds placeholders, the caller fills them after the call.
			/// </summary>
			public static string EventKeepFormat { get { return ScriptLocalization.Get("Data/MapInScript/EventManager/EventKeepFormat"); } } 
		}

		public static partial class Data_MapInScript_ItemTipUIManager
		{
			/// <summary>
			/// First of the Data/MapInScript/ItemTipUIManager terms. Its class is partial, like
			/// Data_ItemName, so every declaration of it merges into one class at compile time, and
			/// a given property name may appear in only one of them.
			/// </summary>
			public static string ItemTipEquip { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipEquip"); } } 
			public static string ItemTipEquipDesc { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipEquipDesc"); } } 
			/// <summary>
			/// The key and the property both spell Equiped in ItemTipFormatCompareEquiped. The
			/// literal has to match the term entry character for character, while the property name
			/// can change without affecting the lookup.
			/// </summary>
			public static string ItemTipFormatCompare { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipFormatCompare"); } } 
			public static string ItemTipFormatCompareEquiped { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipFormatCompareEquiped"); } } 
			/// <summary>
			/// Each ItemTipFormat term is fetched on its own. If a tooltip combines several of
			/// them, the caller joins the strings in its own order.
			/// </summary>
			public static string ItemTipFormatFood { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipFormatFood"); } } 
			public static string ItemTipFormatLegend { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipFormatLegend"); } } 
			public static string ItemTipFormatPassive { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipFormatPassive"); } } 
			public static string ItemTipFormatProperty { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipFormatProperty"); } } 
			public static string ItemTipGem { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipGem"); } } 
			public static string ItemTipGemDesc { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipGemDesc"); } } 
			public static string ItemTipLock { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipLock"); } } 
			public static string ItemTipNeedFood { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipNeedFood"); } } 
			/// <summary>
			/// ItemTipNotId and ItemTipNotShow read separate terms. The getters only fetch text and
			/// decide nothing about whether or how a tip is displayed.
			/// </summary>
			public static string ItemTipNotId { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipNotId"); } } 
			public static string ItemTipNotShow { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipNotShow"); } } 
			public static string ItemTipProp { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipProp"); } } 
			public static string ItemTipRune { get { return ScriptLocalization.Get("Data/MapInScript/ItemTipUIManager/ItemTipRune"); } } 
		}

	}
}
