/*
 * The monster's side of a battle. Its turn is played by PlayTurn, which chooses the dice: each die
 * is scored by its expected point plus its ability's evaluation. Playing second, it plays the best
 * dice until its total beats the player's, or none (it defends) when even all it may play cannot;
 * playing first, it plays the best half of its hand.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.UI;

namespace RensaNix.CatRun.Role
{
    public class EnemyEntity : RoleEntity
    {
        [SerializeField]
        private UIHandDiceSelectionBar _uiHandDiceBar;

        public MonsterState MonsterState => _roleState as MonsterState;

        public override UIFormRole UIForm => BattleManager.UIFormBattle.UIFormEnemy;
        public override UIFormHud UIHud => BattleManager.UIFormBattle.EnemyHud;
        public override UIHandDiceSelectionBar UIHandDiceBar => _uiHandDiceBar;

        public override bool IsRoleFirstHand(int round)
        {
            return !Enemy.IsRoleFirstHand(round);
        }

        /// <summary>
        /// 怪物的回合由战斗流程结束
        /// </summary>
        public override void EndTurn()
        {
        }

        /// <summary>
        /// 怪物出骰子, 一个一个出, 每个等界面和技能结束
        /// </summary>
        public IEnumerator PlayTurn()
        {
            bool enemyPlayed = !IsRoleFirstHand();
            int toPlay = enemyPlayed ? int.MaxValue : (HandDices.Count + 1) / 2;
            if (enemyPlayed && !CanBeat())
            {
                yield break;
            }
            for (int played = 0; played < toPlay && HandDices.Count > 0 && CanTossDice(); played++)
            {
                if (enemyPlayed && TotalPoint > Enemy.TotalPoint)
                {
                    break;
                }
                SelectDiceByProgram(HandDices.OrderByDescending(Score).First());
                yield return UpdateUIAfterSelectDice(true);
            }
        }

        /// <summary>
        /// 能出的骰子全出时, 预计能否超过对手
        /// </summary>
        private bool CanBeat()
        {
            int count = Mathf.Min(DiceSupplier.CanTossCount(), MaxSiteDices - SiteDices.Count);
            float expected = HandDices.Select(Score).OrderByDescending(score => score).Take(count).Sum();
            return TotalPoint + expected > Enemy.TotalPoint;
        }

        /// <summary>
        /// 骰子的评分: 期望点数加技能(已知是否发动)的点数评分
        /// </summary>
        private float Score(DiceEntity dice)
        {
            var ability = dice.DiceAbility.RuntimeAbility;
            ability.DeterminacyEvaluate();
            return (dice.MinPoint + dice.MaxPoint) / 2f + ability.Evaluation.Point;
        }
    }
}
