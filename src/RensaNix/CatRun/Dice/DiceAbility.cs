/*
 * A dice ability as a role holds it: the data id, its parameters and how many dice of the deck
 * carry it (AttachNum), with the ability object (RuntimeAbility) made from its data's execution
 * type. Every die built for a battle gets its own copy (ForDice); a plain die carries Normal.
 */
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Dice
{
    public class DiceAbility
    {
        /// <summary>
        /// 骰子技能从哪里来: Equip 为角色装上的(职业, 怪物, 存档)
        /// </summary>
        public enum AttachType
        {
            Equip
        }

        private DiceAbility(AttachType attach, int id, float[] parameters, int attachNum, BaseDiceAbility runtimeAbility)
        {
            Attach = attach;
            Id = id;
            Parameters = parameters;
            AttachNum = attachNum;
            RuntimeAbility = runtimeAbility;
        }

        public AttachType Attach { get; }

        public int Id { get; }

        public float[] Parameters { get; }

        /// <summary>
        /// 牌库里带它的骰子数
        /// </summary>
        public int AttachNum { get; }

        public BaseDiceAbility RuntimeAbility { get; }

        public static DiceAbility Create(AttachType attach, int id, float[] parameters, int attachNum)
        {
            var dataManager = GameManagerEntry.GetManager<DataManager>();
            var type = (DiceAbilityType)dataManager.DiceAbilityCache[id].ExecutionId;
            BaseDiceAbility runtimeAbility = GameManagerEntry.GetManager<AbilityManager>().CreateDiceAbility(type, id);
            runtimeAbility.ParseParameters(parameters);
            return new DiceAbility(attach, id, parameters, attachNum, runtimeAbility);
        }

        /// <summary>
        /// 普通骰子的"技能"
        /// </summary>
        public static DiceAbility CreateNormal()
        {
            BaseDiceAbility runtimeAbility = GameManagerEntry.GetManager<AbilityManager>().CreateDiceAbility(DiceAbilityType.Normal, 0);
            return new DiceAbility(AttachType.Equip, 0, new float[0], 0, runtimeAbility);
        }

        /// <summary>
        /// 给一个骰子的副本
        /// </summary>
        public DiceAbility ForDice()
        {
            return Create(Attach, Id, Parameters, 1);
        }
    }
}
