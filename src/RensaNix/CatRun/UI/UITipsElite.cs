/*
 * Chooses the elite tip when the current enemy's MonsterState reports elite, and the boss tip for
 * every other enemy, each as a one-element array.
 */
using I2.Loc;
using UnityEngine;
using RensaNix.CatRun.Battle;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.UI
{
    public class UITipsElite : UIBaseTips
    {
        protected override string[] GetTipsInfos()
        {
            var battleManager = GameManagerEntry.GetManager<BattleManager>();
            MonsterState monsterState = battleManager.EnemyEntity.MonsterState;
            
            if (monsterState.IsElite())
            {
                return new[] {ScriptLocalization.CodeText_BattleTips.Elite_Desc};
            }
            return new[] {ScriptLocalization.CodeText_BattleTips.Boss_Desc};
        }
    }
}
