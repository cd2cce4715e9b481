/*
 * Active ability types, numbered from 1: ConsumeHpReplenishDice is 1 and each later member counts
 * up to Active8 at 8. default(ActiveAbilityType) is therefore 0, which matches no member.
 */
using RensaNix.CatRun.Equip;

namespace RensaNix.CatRun.Ability
{
    //主动技能类型
    public enum ActiveAbilityType
    {
        /// <summary>
        /// 消耗生命重掷骰子 9
        /// </summary>
        ConsumeHpReplenishDice= 1,
        /// <summary>
        /// 摧毁两个骰子 11
        /// </summary>
        DestroyBothDice,

        /// <summary>
        /// 自爆 12
        /// </summary>
        BurnOnesBoats,

        /// <summary>
        /// Takes 4, following BurnOnesBoats at 3.
        /// </summary>
        ModifySDamageAllDamageTaken,
        /// <summary>
        /// 摧毁一个骰子，对敌造成等于该骰子点数*Factor的伤害
        /// </summary>
        DamageByTossDice,
        /// <summary>
        /// 摧毁护甲，对敌造成与护甲等量伤害
        /// </summary>
        DamageByRemoveArmor,

        /// <summary>
        /// Active7 is 7, matching its name.
        /// </summary>
        Active7 ,

        /// <summary>
        /// 没有使用的功能
        /// </summary>
        Active8
    }
}
