/*
 * While active in battle, listens for DiceDestroy messages. On each destroy that passes the side
 * filter, it queues an effect that applies a fixed physical amount to either the owner or the
 * enemy. The effect is turned into a yield instruction and given to the CoroutineTaskManager
 * instead of being run inside the handler. Activation and deactivation must come in pairs so the
 * listener is not left registered.
 */
using System;
using com.ootii.Messages;
using UniRx;
using UnityEngine;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Ability.Passive;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Role;

namespace RensaNix.CatRun.Battle.Ability.Passive
{
    public class DamageByDiceBeDestroy : BasePassiveAbility
    {
        private AbilityTarget _target;
        /// <summary>
        /// Side filter: 1 ignores destroys sent by the owner, 0 ignores destroys sent by the enemy,
        /// and any other value reacts to every destroy.
        /// </summary>
        private int _cardSide;
        private int _hp;

        public override PassiveAbilityType Type { get; } =
            PassiveAbilityType.DamageByDiceBeDestroy;


        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);

            CheckParameters(3);

            _target = (AbilityTarget)(int)parameters[0];
            _cardSide = (int)parameters[1];
            // Fixed amount passed to CastPhysicalEffect for each qualifying destroy.
            _hp = (int)parameters[2];
        }

        protected override void OnActivateInBattle()
        {
            // Immediate listeners run when the message is sent, so the handler may fire in the
            // middle of another action; queuing the effect below keeps its playback in order.
            MessageDispatcher.AddListenerImmediate(RoleEntity.DiceDestroyMessage, HandleEvent);
        }

        protected override void OnDeactivateInBattle()
        {
            MessageDispatcher.RemoveListenerImmediate(RoleEntity.DiceDestroyMessage, HandleEvent);
        }

        private void HandleEvent(IMessage message)
        {
            // The message sender is cast straight to RoleEntity; a sender of any other type
            // throws.
            var destroyer = (RoleEntity)message.Sender;
            if (_cardSide == 1 && destroyer == Owner)
            {
                return;
            }

            if (_cardSide == 0 && destroyer == Owner.Enemy)
            {
                return;
            }

            PlayCastAnimation();
            // The effect runs only when the queued task is executed, so the target is chosen then,
            // not at the moment the message is handled.
            var task = CastParseEffect(null, () =>
            {
                switch (_target)
                {
                    case AbilityTarget.Owner:
                        Owner.CastPhysicalEffect(Owner, _hp);
                        break;
                    case AbilityTarget.Enemy:
                        Owner.CastPhysicalEffect(Owner.Enemy, _hp);
                        break;
                    default:
                        // Only Owner and Enemy targets are supported; any other parsed value
                        // throws when the task runs.
                        throw new ArgumentOutOfRangeException();
                }
            }).ToYieldInstruction();
            Debug.Log("Passive 38 Add Task");
            var coroutineTaskManager = GameManagerEntry.GetManager<CoroutineTaskManager>();
            coroutineTaskManager.AddTask(task);
        }

        public override string Description { get => ConstructDesc(ToAbsInt(_hp)); }

        public override string CompareDesc(BasePassiveAbility other, BaseAbility.CompareType type)
        {
            var a = (DamageByDiceBeDestroy)other;
            return ConstructDesc(CompareAbsInt(type, _hp, a._hp));
        }
    }
}
