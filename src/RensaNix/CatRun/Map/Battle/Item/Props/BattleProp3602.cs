/*
 * Prop 3602 reads one parameter as a card count and, when used, randomly discards that many cards
 * from the enemy's deck.
 */
using System.Collections;
using RensaNix.CatRun.Ability.Effects;

namespace RensaNix.CatRun.Map.Battle.Item.Props
{
    public class BattleProp3602 : BaseProp
    {
        #region variable

        public override int Id { get; } = 3602;

        #endregion

        #region field

        private int _cardCount;

        #endregion

        #region method

        public override void ParseParameters()
        {
            CheckParameters(1);

            _cardCount = (int) Parameters[0];
        }

        protected override IEnumerator UseCoroutine()
        {
            Enemy.CardDeck.RandomDiscard(_cardCount);
            // The discard happens at once; this yield only lets the coroutine end on the next
            // frame.
            yield return null;
        }

        #endregion
    }
}
