/*
 * One side of a battle: the role state it fights with and its dice (the shuffled card deck, the
 * hand, the site). It draws dice (fatigue when the deck is empty), plays them from the hand onto
 * the site (tossed, then their abilities cast), takes and casts effects, and runs its abilities'
 * hooks at the turn and round steps that the battle procedure calls. Every change of the hand or
 * site is put in a change cache that the hand and site bars drain when they animate it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.ootii.Messages;
using UniRx;
using UnityEngine;
using RensaNix.CatRun.Ability.Active;
using RensaNix.CatRun.Ability.Passive;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.UI;

namespace RensaNix.CatRun.Role
{
    public abstract class RoleEntity : MonoBehaviour
    {
        /// <summary>
        /// IsFullHandDice stops every draw at this count, and FullFillDices asks for exactly the
        /// gap up to it.
        /// </summary>
        public const int MaxHandDices = 6;
        /// <summary>
        /// The site limit counts dice waiting to land as well (IsFullSiteCard). EnemyEntity.CanBeat
        /// uses it to cap how many dice it expects to play.
        /// </summary>
        public const int MaxSiteDices = 5;

        /// <summary>
        /// 战斗开始时先抽的骰子数(第一回合再补充)
        /// </summary>
        public const int StartHandDices = 3;

        /// <summary>
        /// 骰子被摧毁时发出的消息, Sender 为骰子的拥有者, Data 为骰子
        /// </summary>
        public const string DiceDestroyMessage = "DiceDestroy";

        /// <summary>
        /// Set in Start and again in EnterBattle. The BattleManager property also fills it on first
        /// use, so code running before Start still finds the manager.
        /// </summary>
        protected BattleManager _battleManager;
        protected RoleState _roleState;

        private readonly List<DiceEntity> _handDices = new List<DiceEntity>();
        private readonly List<DiceEntity> _siteDices = new List<DiceEntity>();
        /// <summary>
        /// Dice already tossed onto the site whose abilities have not been cast yet.
        /// SelectDiceCoroutine takes them oldest first and skips any that left the site meanwhile.
        /// </summary>
        private readonly List<DiceEntity> _pendingCasts = new List<DiceEntity>();
        /// <summary>
        /// Dice that PlayDice took from the hand while a select routine was running. They are on
        /// neither list yet but still count toward IsFullSiteCard, so the site cannot overfill
        /// before they land.
        /// </summary>
        private readonly List<DiceEntity> _waitingDices = new List<DiceEntity>();
        private readonly List<BaseStatus> _statuses = new List<BaseStatus>();
        /// <summary>
        /// Non-null exactly while SelectDiceCoroutine runs. IsSelecting reads it, and
        /// ResetEnterBattle stops it and clears it.
        /// </summary>
        private Coroutine _selectRoutine;
        /// <summary>
        /// Set by a call to UpdateUIAfterSelectDice during a running pass, so the routine loops
        /// once more instead of starting a second coroutine.
        /// </summary>
        private bool _selectAgain;
        private bool _selectUpdatePosition;
        /// <summary>
        /// Counts empty-deck draws in this battle. Each one costs that many HP, so the losses run
        /// 1, 2, 3 and so on.
        /// </summary>
        private int _fatigue;

        public RoleState RoleState => _roleState;

        /// <summary>
        /// Whichever entity is not the battle's player entity gets the player as its opponent, so
        /// the monster's Enemy is the player.
        /// </summary>
        public RoleEntity Enemy => this == BattleManager.PlayerEntity
            ? BattleManager.EnemyEntity
            : (RoleEntity)BattleManager.PlayerEntity;

        public abstract UIFormRole UIForm { get; }
        public abstract UIFormHud UIHud { get; }
        public abstract UIHandDiceSelectionBar UIHandDiceBar { get; }

        public List<DiceEntity> HandDices => _handDices;
        public List<DiceEntity> SiteDices => _siteDices;
        /// <summary>
        /// Builds a new list on each read; NotifyReadyHandDice reports its count.
        /// </summary>
        public List<DiceEntity> ReadyHandDices => _handDices.Where(dice => dice.IsReady).ToList();

        public CardDeck CardDeck { get; } = new CardDeck();
        public DiceSupplier DiceSupplier { get; } = new DiceSupplier();

        /// <summary>
        /// Each cache has one list per DiceChangeAction. The hand cache only takes dice that have a
        /// hand view; the site cache takes every site change.
        /// </summary>
        public Dictionary<DiceChangeAction, List<DiceEntity>> HandDiceChangeCache { get; } = NewChangeCache();
        public Dictionary<DiceChangeAction, List<DiceEntity>> SiteDiceChangeCache { get; } = NewChangeCache();

        /// <summary>
        /// 手牌界面更新中; 手牌栏更新完时清除
        /// </summary>
        public bool LockSelectDice { get; set; }

        /// <summary>
        /// 要跳过的回合数: 回合开始时冻结一回合(不能出骰子, 不补充)
        /// </summary>
        public int SkipRound { get; set; }

        /// <summary>
        /// 是自己的回合(可以出骰子, 用主动技能)
        /// </summary>
        public bool IsInTurn { get; private set; }

        /// <summary>
        /// 场上点数之和加上总点数修正, 不小于 0
        /// </summary>
        public int TotalPoint =>
            Math.Max(0, _siteDices.Sum(dice => dice.Point) + (int)RoleState.GetAttribute(AttributeName.TotalPointPlusMinus).CurrentValue);

        /// <summary>
        /// 手上和场上的骰子数
        /// </summary>
        public int TotalDice => _handDices.Count + _siteDices.Count;

        /// <summary>
        /// 选出的骰子正在更新界面或发动技能
        /// </summary>
        public bool IsSelecting => _selectRoutine != null;

        /// <summary>
        /// The int passed to each of these listeners is the list's new count.
        /// </summary>
        public event EventHandler<int> HandDicesChangeListener;
        public event EventHandler<int> SiteDicesChangeListener;
        public event EventHandler<int> ReadyHandDiceListener;

        protected BattleManager BattleManager =>
            _battleManager != null ? _battleManager : _battleManager = GameManagerEntry.GetManager<BattleManager>();

        /// <summary>
        /// Every enum value gets its own list, so indexing a cache by any DiceChangeAction never
        /// misses.
        /// </summary>
        private static Dictionary<DiceChangeAction, List<DiceEntity>> NewChangeCache()
        {
            return Enum.GetValues(typeof(DiceChangeAction)).Cast<DiceChangeAction>()
                .ToDictionary(action => action, action => new List<DiceEntity>());
        }

        protected virtual void Awake()
        {
        }

        protected virtual void Start()
        {
            _battleManager = GameManagerEntry.GetManager<BattleManager>();
        }

        public void SetRole(RoleState state)
        {
            _roleState = state;
        }

        #region 战斗的开始与结束

        /// <summary>
        /// 进入战斗: 建牌库, 绑定界面, 技能进入战斗, 抽起手的骰子
        /// </summary>
        public IEnumerator EnterBattle()
        {
            // Order matters here. Leftovers are cleared before the deck is rebuilt, and the
            // supplier gets DrawCards first. The UI is bound before the abilities enter and before
            // the opening draw, so the drawn dice find a hand bar to bind to.
            _battleManager = GameManagerEntry.GetManager<BattleManager>();
            ResetEnterBattle();
            _roleState.ResetBattleState();
            DiceSupplier.Init(_roleState.DrawCards);
            CardDeck.Reset(_roleState.CreateDices(this));

            UIForm.Init(this);
            UIForm.BindAttributeListener();
            UIForm.UISiteDiceShowBar.SetRoleEntity(this);
            UIForm.UISiteDiceShowBar.UpdateUIImmediate();
            UIHud.SetRoleEntity(this);
            UIHandDiceBar?.SetRoleEntity(this);

            _roleState.PassiveAbilities.ForEach(ability => ability.EnterBattle(this));
            _roleState.ActiveAbilities.ForEach(ability => ability.EnterBattle(this));
            // ReplenishDices draws nothing until it is subscribed. ToYieldInstruction subscribes
            // it, and this coroutine waits until the StartHandDices dice are drawn and the hand
            // bar has updated.
            yield return ReplenishDices(StartHandDices, DrawCardType.Replenish).ToYieldInstruction();
        }

        /// <summary>
        /// 离开战斗: 技能离开战斗, 解绑界面, 清空骰子和本回合的修正
        /// </summary>
        public void LeaveBattle()
        {
            // Abilities leave in the reverse of the order they entered in EnterBattle, active
            // before passive.
            IsInTurn = false;
            _roleState.ActiveAbilities.ForEach(ability => ability.LeaveBattle());
            _roleState.PassiveAbilities.ForEach(ability => ability.LeaveBattle());
            UIForm.UnbindAttributeListener();
            UIForm.UISiteDiceShowBar.ClearAllBinding();
            UIForm.CleanDiceInfos();
            UIForm.ShowDefense(false, true);
            if (UIHandDiceBar != null)
            {
                // Hand views are unbound while the hand list still holds the dice;
                // ResetEnterBattle then empties the list.
                _handDices.Where(dice => dice.UIHandDice != null).ToList().ForEach(UIHandDiceBar.UnbindDiceInfo);
            }
            RemoveStatuses();
            // Round modifiers, such as those from Defend or ModifyAttack, end here so they do not
            // carry into the next battle.
            _roleState.EndRoundModifiers();
            ResetEnterBattle();
        }

        /// <summary>
        /// 清空上一场战斗留下的骰子与状态
        /// </summary>
        public virtual void ResetEnterBattle()
        {
            _handDices.Clear();
            _siteDices.Clear();
            _pendingCasts.Clear();
            _waitingDices.Clear();
            foreach (var cache in HandDiceChangeCache.Values.Concat(SiteDiceChangeCache.Values))
            {
                cache.Clear();
            }
            // A select routine left running would toss or cast dice into the next battle. Stopping
            // it and nulling the field also makes IsSelecting false.
            if (_selectRoutine != null)
            {
                StopCoroutine(_selectRoutine);
                _selectRoutine = null;
            }
            LockSelectDice = false;
            SkipRound = 0;
            _fatigue = 0;
        }

        #endregion

        #region 回合

        /// <summary>
        /// 回合开始: 计数重置, 要跳过时冻结本回合, 补充骰子
        /// </summary>
        public IEnumerator OnRoundStart(int round)
        {
            // The supplier's round counters are reset before ReplenishAmount is read for this
            // round's draw.
            DiceSupplier.OnRoundStart();
            if (SkipRound > 0)
            {
                // One skipped round is used per round start. Example: SkipRound 2 freezes the next
                // two round starts. The FreezeStatus is removed with the other statuses in
                // ClearRound.
                SkipRound--;
                AddStatus(new FreezeStatus());
            }
            _roleState.ActiveAbilities.ForEach(ability => ability.OnRoundStart(round));
            yield return ReplenishDices(DiceSupplier.ReplenishAmount, DrawCardType.Replenish).ToYieldInstruction();
        }

        public IEnumerator OnTurnStart()
        {
            IsInTurn = true;
            // Hooks run over a copy of the list, so an ability that changes the list during its
            // yielded hook does not break the loop. The other ability loops below do the same.
            foreach (BaseActiveAbility ability in _roleState.ActiveAbilities.ToList())
            {
                yield return ability.TurnStart();
            }
        }

        /// <summary>
        /// 回合(自己行动)结束: 等出骰子的更新, 场上骰子与被动技能的回合结束时机
        /// </summary>
        public IEnumerator OnTurnEnd()
        {
            // Waits until every played die has landed and cast, so the site hooks below see the
            // whole site.
            while (IsSelecting)
            {
                yield return null;
            }
            foreach (DiceEntity dice in _siteDices.ToList())
            {
                yield return dice.DiceAbility.RuntimeAbility.OnTurnEndInSite();
            }
            foreach (BasePassiveAbility ability in _roleState.PassiveAbilities.ToList())
            {
                yield return ability.TurnEnd();
            }
            // IsInTurn drops after the passive turn-end hooks, and the active abilities' TurnEnd
            // calls are not waited on.
            IsInTurn = false;
            _roleState.ActiveAbilities.ForEach(ability => ability.TurnEnd());
        }

        public IEnumerator AfterComparePoint()
        {
            foreach (BasePassiveAbility ability in _roleState.PassiveAbilities.ToList())
            {
                yield return ability.ComparePoint();
            }
        }

        public IEnumerator OnRoundEnd()
        {
            foreach (BaseActiveAbility ability in _roleState.ActiveAbilities.ToList())
            {
                yield return ability.OnRoundEnd();
            }
            foreach (BasePassiveAbility ability in _roleState.PassiveAbilities.ToList())
            {
                yield return ability.RoundEnd();
            }
            foreach (BaseActiveAbility ability in _roleState.ActiveAbilities.ToList())
            {
                yield return ability.RoundEndClear();
            }
        }

        /// <summary>
        /// 回合收尾: 场上骰子用掉, 解除状态, 本回合的修正到期
        /// </summary>
        public IEnumerator ClearRound()
        {
            // The dice are consumed as Toss, so ToChangeAction records them under Remove and no
            // destroy message is sent.
            foreach (DiceEntity dice in _siteDices.ToList())
            {
                RemoveSiteDice(dice, DiceEntity.DiceConsumeType.Toss);
            }
            RemoveStatuses();
            _roleState.EndRoundModifiers();
            UIForm.ShowDefense(false, false);
            yield return UIForm.UpdateSiteUI();
        }

        /// <summary>
        /// 防御: 本回合没有出骰子
        /// </summary>
        public bool CanDefense()
        {
            // A role that played no die this round is the one that may defend.
            return _siteDices.Count == 0;
        }

        /// <summary>
        /// 比点时防御: 本回合受到的伤害按防御比例改变
        /// </summary>
        public void Defend()
        {
            // Adds a Round-type modifier to damage taken, scaled by the role state's
            // DefenseDamageTaken and given 1 as its rounds argument, the same slot ModifyAttack
            // fills with its rounds.
            _roleState.GetAttribute(AttributeName.PhysicalDamageTaken)
                .AddModifier(ModifierType.Round, new AttributeModifier(0, _roleState.DefenseDamageTaken, 1));
            UIForm.ShowDefense(true, false);
        }

        public abstract bool IsRoleFirstHand(int round);

        /// <summary>
        /// 本回合是否先手
        /// </summary>
        public bool IsRoleFirstHand()
        {
            // Uses the battle's current RoundIndex. EnemyEntity answers with the opposite of its
            // enemy's result, so exactly one side is first.
            return IsRoleFirstHand(BattleManager.RoundIndex);
        }

        public abstract void EndTurn();

        public void AddStatus(BaseStatus status)
        {
            // The status is listed before Install runs. RemoveStatuses uninstalls every listed
            // status and clears the list in ClearRound and LeaveBattle.
            _statuses.Add(status);
            status.Install(this);
        }

        private void RemoveStatuses()
        {
            _statuses.ForEach(status => status.Uninstall());
            _statuses.Clear();
        }

        #endregion

        #region 抽骰子

        public bool IsFullHandDice()
        {
            return _handDices.Count >= MaxHandDices;
        }

        public bool IsFullSiteCard()
        {
            // Waiting dice count too: with 4 on site and 1 waiting, the site is already full at 5.
            return _siteDices.Count + _waitingDices.Count >= MaxSiteDices;
        }

        /// <summary>
        /// 抽 count 个骰子到手上(手满为止), 订阅时开始. drawn 收集抽到的骰子, onDraw 对每个有手牌视图的骰子调用
        /// </summary>
        public IObservable<Unit> ReplenishDices(int count, DrawCardType type, bool showReplenish = true,
            List<DiceEntity> drawn = null, Action<DiceEntity> onDraw = null)
        {
            // The draw is cold: nothing happens until a subscriber starts it, as EnterBattle and
            // OnRoundStart do through ToYieldInstruction.
            return ReplenishCoroutine(count, showReplenish, drawn, onDraw).ToObservable();
        }

        /// <summary>
        /// 抽骰子直到手满
        /// </summary>
        public Coroutine FullFillDices(DrawCardType type)
        {
            // Starts at once. Example: with 4 dice in hand it asks for 2, and the loop also stops
            // if the hand fills.
            return StartCoroutine(ReplenishCoroutine(MaxHandDices - _handDices.Count, true, null, null));
        }

        private IEnumerator ReplenishCoroutine(int count, bool showReplenish, List<DiceEntity> drawn, Action<DiceEntity> onDraw)
        {
            int added = 0;
            // Each i is one draw attempt, empty or not. Example: count 3 with one die left in the
            // deck draws it, then takes fatigue 1 and 2, losing 3 HP. A full hand ends the loop
            // without any fatigue.
            for (int i = 0; i < count && !IsFullHandDice(); i++)
            {
                DiceEntity dice = CardDeck.Draw();
                if (dice == null)
                {
                    // 牌库空了: 疲劳, 每次多失去 1 点生命
                    _fatigue++;
                    int change = _roleState.TakeTrueEffect(_fatigue);
                    UIHud.ShowEffect(change, false, UIFormHud.HudEffectType.Fatigue);
                    continue;
                }
                AddHandDice(dice);
                drawn?.Add(dice);
                // onDraw only sees dice with a hand view, which AddHandDice binds when a hand bar
                // exists.
                if (dice.UIHandDice != null)
                {
                    onDraw?.Invoke(dice);
                }
                added++;
            }
            // With no die added there is nothing to animate, so the hand bar is not updated.
            if (added > 0)
            {
                yield return UpdateHandDicesUI(showReplenish, true);
            }
        }

        /// <summary>
        /// 骰子到手上: 骰子技能掷进入手上的几率, 绑定手牌视图
        /// </summary>
        public void AddHandDice(DiceEntity dice)
        {
            // OnAddHand runs once the die is already in the hand list.
            _handDices.Add(dice);
            dice.DiceAbility.RuntimeAbility.OnAddHand();
            // Without a hand bar the die is marked ready at once, so it still counts in
            // ReadyHandDices.
            if (UIHandDiceBar != null)
            {
                UIHandDiceBar.BindDiceInfo(dice);
                HandDiceChangeCache[DiceChangeAction.Add].Add(dice);
            }
            else
            {
                dice.SetReady();
            }
            HandDicesChangeListener?.Invoke(this, _handDices.Count);
        }

        public void RemoveHandDice(DiceEntity dice, DiceEntity.DiceConsumeType type)
        {
            // A die not in the hand is left alone: it is neither recorded nor consumed.
            if (!_handDices.Remove(dice))
            {
                return;
            }
            if (dice.UIHandDice != null)
            {
                HandDiceChangeCache[ToChangeAction(type)].Add(dice);
            }
            HandDicesChangeListener?.Invoke(this, _handDices.Count);
            Consume(dice, type);
        }

        public void RemoveSiteDice(DiceEntity dice, DiceEntity.DiceConsumeType type)
        {
            if (!_siteDices.Contains(dice))
            {
                return;
            }
            // Every site die was bound in TossOnSite, so it is unbound before it leaves. Each site
            // change is cached, unlike hand changes without a view.
            UIForm.UISiteDiceShowBar.UnbindDiceInfo(dice);
            _siteDices.Remove(dice);
            SiteDiceChangeCache[ToChangeAction(type)].Add(dice);
            SiteDicesChangeListener?.Invoke(this, _siteDices.Count);
            Consume(dice, type);
        }

        private static DiceChangeAction ToChangeAction(DiceEntity.DiceConsumeType type)
        {
            // Destroy maps to Destroy, and every other consume type maps to Remove.
            return type == DiceEntity.DiceConsumeType.Destroy ? DiceChangeAction.Destroy : DiceChangeAction.Remove;
        }

        private void Consume(DiceEntity dice, DiceEntity.DiceConsumeType type)
        {
            dice.DiceAbility.RuntimeAbility.AfterDiceConsume(type);
            if (type == DiceEntity.DiceConsumeType.Destroy)
            {
                // Sent with this entity as sender, the die as data and no delay, after the die's
                // AfterDiceConsume hook.
                MessageDispatcher.SendMessage(this, DiceDestroyMessage, dice, 0);
            }
        }

        public void NotifyReadyHandDice()
        {
            ReadyHandDiceListener?.Invoke(this, ReadyHandDices.Count);
        }

        #endregion

        #region 出骰子

        /// <summary>
        /// 还能出骰子: 本回合投掷数未到上限, 场上有空位
        /// </summary>
        public bool CanTossDice()
        {
            return DiceSupplier.CanToss() && !IsFullSiteCard();
        }

        /// <summary>
        /// 玩家点选手上的骰子出到场上; ignoreLimit 为假时受投掷上限约束. 返回是否放上了
        /// </summary>
        public bool SelectDiceByHand(DiceEntity dice, bool ignoreLimit)
        {
            // ignoreLimit only skips the per-turn toss limit. PlayDice still refuses a die not in
            // the hand or a full site.
            if (!ignoreLimit && !DiceSupplier.CanToss())
            {
                return false;
            }
            return PlayDice(dice);
        }

        /// <summary>
        /// 由技能或怪物出骰子(不受投掷上限约束)
        /// </summary>
        public void SelectDiceByProgram(DiceEntity dice)
        {
            PlayDice(dice);
        }

        public void SelectDiceByProgram(int handIndex)
        {
            // An index outside the hand is ignored without error.
            if (handIndex >= 0 && handIndex < _handDices.Count)
            {
                PlayDice(_handDices[handIndex]);
            }
        }

        /// <summary>
        /// 骰子从手上出去; 前一个骰子还在出(IsSelecting)时等它出完才到场上(SelectDiceCoroutine)
        /// </summary>
        private bool PlayDice(DiceEntity dice)
        {
            // On a refusal, nothing has changed: no ability hook has run and no toss has been
            // counted.
            if (!_handDices.Contains(dice) || IsFullSiteCard())
            {
                return false;
            }
            // PlayCard hooks see the die while it is still in the hand.
            _roleState.ActiveAbilities.ForEach(ability => ability.PlayCard(dice));
            _handDices.Remove(dice);
            if (dice.UIHandDice != null)
            {
                HandDiceChangeCache[DiceChangeAction.Remove].Add(dice);
            }
            DiceSupplier.TossCounter++;
            HandDicesChangeListener?.Invoke(this, _handDices.Count);
            // During a running select routine the die waits, and the routine's next pass moves it
            // to the site.
            if (IsSelecting)
            {
                _waitingDices.Add(dice);
            }
            else
            {
                TossOnSite(dice);
            }
            return true;
        }

        /// <summary>
        /// 骰子到场上并投掷, 发动技能排在界面更新(UpdateUIAfterSelectDice)之后
        /// </summary>
        private void TossOnSite(DiceEntity dice)
        {
            // The die is bound to the site bar before it is tossed. Its ability's cast is only
            // queued here and runs later in SelectDiceCoroutine, after the UI update.
            _siteDices.Add(dice);
            UIForm.UISiteDiceShowBar.BindDiceInfo(dice);
            dice.UISiteDice.DiceEntity = dice;
            SiteDiceChangeCache[DiceChangeAction.Add].Add(dice);
            dice.Toss();
            dice.DiceAbility.RuntimeAbility.AfterDiceToss(this, dice);
            dice.DiceAbility.RuntimeAbility.CheckProbabilityAfterToss();
            _pendingCasts.Add(dice);
            SiteDicesChangeListener?.Invoke(this, _siteDices.Count);
        }

        /// <summary>
        /// 出骰子后: 更新手上和场上的界面, 再依次发动新骰子的技能. 已在进行时并入进行中的那次, 等着的骰子在下一遍到场上
        /// </summary>
        public Coroutine UpdateUIAfterSelectDice(bool updatePosition = false)
        {
            // updatePosition is OR-ed in and held until the next pass reads it. If a routine is
            // running, the call joins it and returns the same coroutine, so yielding it waits for
            // the extra pass too.
            _selectUpdatePosition |= updatePosition;
            if (_selectRoutine != null)
            {
                _selectAgain = true;
                return _selectRoutine;
            }
            _selectRoutine = StartCoroutine(SelectDiceCoroutine());
            return _selectRoutine;
        }

        private IEnumerator SelectDiceCoroutine()
        {
            do
            {
                _selectAgain = false;
                // At the start of each pass, dice that waited during the previous one are tossed
                // onto the site in the order they were played.
                _waitingDices.ForEach(TossOnSite);
                _waitingDices.Clear();
                bool updatePosition = _selectUpdatePosition;
                _selectUpdatePosition = false;
                yield return UpdateAllUICoroutine(false, updatePosition);
                while (_pendingCasts.Count > 0)
                {
                    DiceEntity dice = _pendingCasts[0];
                    _pendingCasts.RemoveAt(0);
                    // A die removed from the site before its turn, for instance destroyed by an
                    // earlier cast, is dropped without casting.
                    if (_siteDices.Contains(dice))
                    {
                        yield return dice.DiceAbility.RuntimeAbility.Cast(this, Enemy);
                    }
                }
            } while (_selectAgain);
            _selectRoutine = null;
        }

        public virtual Coroutine UpdateHandDicesUI(bool showReplenish = true, bool updatePosition = true)
        {
            // With no hand bar this returns null, and yielding null waits only one frame.
            return UIHandDiceBar != null ? StartCoroutine(UIHandDiceBar.UpdateDiceUI(showReplenish, updatePosition)) : null;
        }

        public Coroutine UpdateAllUI(bool showReplenish, bool updatePosition)
        {
            return StartCoroutine(UpdateAllUICoroutine(showReplenish, updatePosition));
        }

        private IEnumerator UpdateAllUICoroutine(bool showReplenish, bool updatePosition)
        {
            // The hand update starts first and runs alongside the site update. The coroutine then
            // waits for the site and afterwards for the hand.
            Coroutine hand = UpdateHandDicesUI(showReplenish, updatePosition);
            yield return UIForm.UpdateSiteUI();
            yield return hand;
        }

        /// <summary>
        /// 重投场上第 siteIndex 个骰子
        /// </summary>
        public void RetossDice(int siteIndex)
        {
            // Only rerolls the die: no ability hooks and no UI update run. An index outside the
            // site throws from the list indexer.
            _siteDices[siteIndex].Toss();
        }

        /// <summary>
        /// 自己的总点数减去对手的
        /// </summary>
        public int GetComparePoint()
        {
            // Example: 9 against 7 gives 2; negative means behind.
            return TotalPoint - Enemy.TotalPoint;
        }

        /// <summary>
        /// 各种骰子里最小的最大点数
        /// </summary>
        public int GetCardTypeMinPoint()
        {
            // An empty CardPoints list gives 0 instead of letting Min throw.
            return _roleState.CardPoints.Count == 0 ? 0 : _roleState.CardPoints.Min(card => card.Point);
        }

        #endregion

        #region 效果

        /// <summary>
        /// 攻击加修正, rounds 回合后到期
        /// </summary>
        public void ModifyAttack(int value, int rounds)
        {
            // Adds a Round-type modifier with value as the change and rounds as its duration.
            _roleState.GetAttribute(AttributeName.Attack).AddModifier(ModifierType.Round, new AttributeModifier(value, 0, rounds));
        }

        /// <summary>
        /// 比点获胜后的攻击: 攻击力, 暴击时乘以暴击倍数
        /// </summary>
        public void AttackEnemy()
        {
            // Roll runs on every attack, so the crit chance's attempt count always advances or
            // resets. Example: Attack 5 with CritMultiple 1.5 on a crit gives 7.5, which rounds
            // away from zero to 8 and is sent as -8.
            bool isCrit = _roleState.CritCalc.Roll();
            float attack = _roleState.Attack * (isCrit ? _roleState.CritMultiple : 1);
            CastPhysicalEffect(Enemy, -(int)Math.Round(attack, MidpointRounding.AwayFromZero), isCrit);
        }

        /// <summary>
        /// 对 target 造成物理效果(负数为伤害), 经自己的伤害比例修正
        /// </summary>
        public void CastPhysicalEffect(RoleEntity target, int effect)
        {
            CastPhysicalEffect(target, effect, false);
        }

        private void CastPhysicalEffect(RoleEntity target, int effect, bool isCrit)
        {
            // The caster's EvaluateCastEffect adjusts the effect first, and the target's own
            // TakePhysicalEffect then applies it.
            target.TakePhysicalEffect(_roleState.EvaluateCastEffect(effect), isCrit);
        }

        public void TakePhysicalEffect(int effect, bool isCrit = false)
        {
            int change = _roleState.TakePhysicalEffect(effect);
            UIHud.ShowEffect(change, isCrit, UIFormHud.HudEffectType.Normal);
        }

        /// <summary>
        /// 真实效果: 失去 damage 点生命(负数为恢复)
        /// </summary>
        public void TakeTrueEffect(int damage)
        {
            int change = _roleState.TakeTrueEffect(damage);
            UIHud.ShowEffect(change, false, UIFormHud.HudEffectType.Normal);
        }

        /// <summary>
        /// 按最大生命的比例的真实效果
        /// </summary>
        public void TakeTrueEffectPercent(float percent)
        {
            // The product is truncated toward zero. Example: MaxHp 45 at 0.1 gives 4.5, so 4 HP is
            // lost; at -0.1 it gives -4, which restores 4.
            TakeTrueEffect((int)(_roleState.MaxHp * percent));
        }

        public virtual bool IsDeadEvaluateDamage(int effect)
        {
            // Example: an evaluated effect of -12 against Hp 8 and Armor 3 gives -1, which counts
            // as dead; exactly 0 counts as dead too.
            return _roleState.EvaluatePhysicalEffect(effect) + _roleState.Hp + _roleState.Armor <= 0;
        }

        #endregion
    }
}
