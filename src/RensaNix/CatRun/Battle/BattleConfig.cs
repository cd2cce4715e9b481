using System.Collections.Generic;
using UnityEngine;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Battle
{
    /// <summary>
    /// 战斗的表现配置
    /// </summary>
    public class BattleConfig : GameManagerComponent
    {
        /// <summary>
        /// 骰子光效的颜色, 按装填位(DiceLoaderType)依次: 第一至第四位
        /// </summary>
        public List<Color> CardParticleColors = new List<Color>();
    }
}
