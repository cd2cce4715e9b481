/*
 * A monster's role state. The base stats go to RoleState, while its type and dice count are kept
 * here. DrawCards overrides the base, so EnterBattle's DiceSupplier.Init uses the data's count.
 */
using RensaNix.CatRun.Role.State;

namespace RensaNix.CatRun.Role
{
    /// <summary>
    /// 怪物的状态: 种类(普通, 精英, 首领)和每回合补充的骰子数来自怪物数据
    /// </summary>
    public class MonsterState : RoleState
    {
        private readonly int _drawCards;

        public MonsterState(MonsterType type, int drawCards, string name, int baseHp, int baseAttack, float crit,
            int initArmor, float critMultiple, float defenseDamageTaken)
            : base(name, baseHp, baseAttack, crit, initArmor, critMultiple, defenseDamageTaken)
        {
            Type = type;
            _drawCards = drawCards;
        }

        public MonsterType Type { get; }

        public override int DrawCards => _drawCards;

        public bool IsElite()
        {
            return Type == MonsterType.Elite;
        }
    }
}
