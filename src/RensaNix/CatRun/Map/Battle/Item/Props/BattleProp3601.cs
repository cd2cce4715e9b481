/*
 * Prop 3601 waits on the owner's FullFillDices with the Ability draw type and does not override
 * parameter parsing.
 */
using System.Collections;
using RensaNix.CatRun.Ability.Effects;
using RensaNix.CatRun.Battle;

namespace RensaNix.CatRun.Map.Battle.Item.Props
{
    public class BattleProp3601 : BaseProp
    {
        #region variable

        public override int Id { get; } = 3601;

        #endregion

        #region method

        protected override IEnumerator UseCoroutine()
        {
            yield return Owner.FullFillDices(DrawCardType.Ability);
        }

        #endregion
    }
}
