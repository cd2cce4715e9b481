/*
 * Player-side role entity. It maps UI lookups to the battle manager's player forms and the
 * attached BattlePlayerController, and forwards controller activation and hand-dice UI updates to
 * that controller. It also decides the player's first hand, death prediction and turn ending. The
 * controller is fetched in Awake, so it must sit on the same GameObject. Reward tips are built on
 * first request and cleared by ResetEnterBattle.
 */
using UnityEngine;
using UnityEngine.Timeline;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.Battle.Process;
using RensaNix.CatRun.Achievement;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Procedure.Main;
using RensaNix.CatRun.UI;

namespace RensaNix.CatRun.Role
{
    public class PlayerEntity : RoleEntity
    {
        private BattlePlayerController _battlePlayerController;
        private string _rewardTips;
        public override UIFormRole UIForm => _battleManager.UIFormBattle.UIFormPlayer;
        public override UIFormHud UIHud => _battleManager.UIFormBattle.PlayerHud;
        public override UIHandDiceSelectionBar UIHandDiceBar => _battlePlayerController.UIFormPlayerController.HandDiceSelectionBar;

        public BattlePlayerController BattlePlayerController => _battlePlayerController;

        protected override void Awake()
        {
            base.Awake();
            _battlePlayerController = GetComponent<BattlePlayerController>();
        }

        public void ActivateController()
        {
            _battlePlayerController.Activate();
        }

        public void DeactivateController()
        {
            _battlePlayerController.Deactivate();
        }

        /// <summary>
        /// Predicts whether an incoming effect would kill the player, with HP plus armor as the
        /// buffer.
        /// </summary>
        public override bool IsDeadEvaluateDamage(int effect)
        {
            if (CanDefense())
            {
                // When defending, a one-round damage-taken modifier using DefenseDamageTaken is
                // added for the evaluation only and then removed, so the real attribute ends as it
                // started.
                RoleAttribute roleAttribute = _roleState.GetAttribute(AttributeName.PhysicalDamageTaken);
                AttributeModifier attributeModifier = new AttributeModifier(0, _roleState.DefenseDamageTaken, 1);
                roleAttribute.AddModifier(ModifierType.Round, attributeModifier);
                // The evaluated effect is added to HP plus armor: HP 10, armor 5 and an evaluated
                // effect of -15 sum to 0, which counts as dead.
                bool result = _roleState.EvaluatePhysicalEffect(effect) + _roleState.Hp + _roleState.Armor <= 0;
                roleAttribute.RemoveModifier(ModifierType.Round, attributeModifier);
                return result;
            }
            
            return _roleState.EvaluatePhysicalEffect(effect) + _roleState.Hp + _roleState.Armor <= 0;
        }

        public override Coroutine UpdateHandDicesUI(bool showReplenish = true, bool updatePosition = true)
        {
            return _battlePlayerController.UpdateHandDicesUI(showReplenish, updatePosition);
        }


        public override bool IsRoleFirstHand(int round)
        {
            BattleManager battleManager = GameManagerEntry.GetManager<BattleManager>();
            // A battle setting that makes the monster always go first overrides the alternation.
            if (battleManager.AlwaysMonsterFirst)
            {
                return false;
            }
            // Otherwise the player goes first on even rounds: rounds 0 and 2 yes, rounds 1 and 3
            // no.
            return round % 2 == 0;
        }

        public void InitPlayerControllerWhenBattleStart()
        {
            _battlePlayerController.EnterBattle();
        }

        public override void EndTurn()
        {
            Debug.Log("EndTurn");
            MainProcedureManager mainProcedureManager = GameManagerEntry.GetManager<MainProcedureManager>();
            // The turn ends through an event sent to the main procedure, not by changing state
            // here.
            mainProcedureManager.ProcedureOwner.SendEvent(BattleEvents.EndPlayerTurn);
        }

        public override void ResetEnterBattle()
        {
            base.ResetEnterBattle();
            _rewardTips = null;
        }

        public string GetMergeRewardTips()
        {
            // The value is cached until ResetEnterBattle clears it; if GetMergeRewardTips returns
            // null, it is recomputed on every call.
            if (_rewardTips == null)
            {
                _rewardTips = _roleState.GetMergeRewardTips();
            }

            return _rewardTips;
        }
    }
}
