/*
 * A dice ability that raises its caster's attack when cast. ParseParameters reads a probability
 * and an attack amount. OnAddHand rolls once per entry into the hand to decide IsCastable. Casting
 * plays the parse effect, applies the attack change and then waits for the cast animation. The two
 * evaluation methods report the amount as SelfAttack for planning.
 */
using System.Collections;
using UnityEngine;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Ability.Entity
{
    public class AttackUpAbility : BaseDiceAbility
    {
        private int _value;
        private float _probability;

        private DiceAbilityType _type = DiceAbilityType.AttackUp;
        public override DiceAbilityType Type { get { return _type; } }

        public AttackUpAbility()
            : base() { }

        public override void ParseParameters(float[] parameters)
        {
            base.ParseParameters(parameters);
            CheckParameters(2);
            // Parameter order is fixed: index 0 is the cast chance in 0..1, index 1 the attack
            // change, truncated toward zero by the int cast.
            _probability = parameters[0];
            _value = (int)parameters[1];
        }

        public override void OnAddHand()
        {
            // A probability of 1 or more always passes and 0 or less almost never does. For
            // example, 0.3 leaves the dice castable on roughly three hand entries in ten.
            IsCastable = ZzRandom.Value <= _probability;
        }

        protected override IEnumerator CastCoroutine(RoleEntity caster, RoleEntity receiver = null)
        {
            // The cast animation is taken before the parse effect but only waited on after
            // ModifyAttack, so the attack change happens before the coroutine finishes.
            var animateCast = AnimateCast();
            yield return CastParseEffect();
            caster.ModifyAttack(_value, 1);
            yield return animateCast;
        }

        public override string Desc
        {
            get
            {
                return ConstructDesc(ToPercent(_probability), ToAbsInt(_value));
            }
        }

        public override string CompareInfo<T>(T other, CompareType type)
        {
            var otherAttackUp = other as AttackUpAbility;
            var probabilityCompare = ComparePercent(type, _probability, otherAttackUp._probability);
            var valueCompare = CompareAbsInt(type, _value, otherAttackUp._value);
            return ConstructDesc(probabilityCompare, valueCompare);
        }

        public override void DeterminacyEvaluate()
        {
            // Counts the bonus only when this hand entry's roll succeeded.
            Evaluation.SelfAttack = IsCastable ? _value : 0;
        }

        public override void NondeterminacyEvaluate()
        {
            // Assumes the roll succeeds and always counts the full amount.
            Evaluation.SelfAttack = _value;
        }
    }
}
