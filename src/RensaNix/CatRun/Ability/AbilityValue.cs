/*
 * Dice ability types and their targets. AbilityTarget picks between an ability's holder and that
 * holder's enemy. In DiceAbilityType each implicit member is one more than the member before it.
 * The basic group spans 0–24, with no member at 4, 10–12 or 19. The enemy and boss group follows
 * HealRoundEnd as 25–36, and the rest run 37–55, 57–75 and 200–220, where each DiceAbilityNN name
 * matches its value. Inserting or removing an implicit member shifts every later value up to the
 * next explicit assignment.
 */
namespace RensaNix.CatRun.Ability
{
    //技能对象的类型
    public enum AbilityTarget
    {
        /// <summary>
        /// 这个技能的持有者
        /// </summary>
        Owner,

        /// <summary>
        /// 技能持有者的敌人
        /// </summary>
        Enemy
    }

    //骰子技能类型
    public enum DiceAbilityType
    {
        #region 基本
        /// <summary>
        /// 通常骰子
        /// </summary>
        Normal = 0,

        /// <summary>
        /// 攻击 选择1
        /// </summary>
        TakeAttack = 1,

        /// <summary>
        /// 恢复生命 选择1
        /// </summary>
        Heal,

        /// <summary>
        /// 力量增加 选择A
        /// </summary>
        AttackUp,

        /// <summary>
        /// 随机重投场上骰子A
        /// </summary>
        RandomRetossSiteDice = 5,
        /// <summary>
        /// 随机摧毁手上骰子A
        /// </summary>
        RandomDestroyHandDice = 6,
        /// <summary>
        /// 随机摧毁场上骰子A
        /// </summary>
        RandomDestroySiteDice = 7,

        /// <summary>
        /// 补充手上骰子1k
        /// </summary>
        ReplenishHandDice = 8,

        /// <summary>
        /// 把2个骰子变成3个最大值
        /// </summary>
        ToMaxPointWhenLess = 9,

        /// <summary>
        /// 重投自己的最小骰子
        /// </summary>
        RetossSelfMinDice = 13,
        /// <summary>
        /// 重投敌人的最大骰子
        /// </summary>
        RetossEnemyMaxDice = 14,

        /// <summary>
        /// 增加当前点数，下次无效
        /// </summary>
        IncreaseSelfTotalPoint = 15,

        /// <summary>
        /// 减少敌人当前点数
        /// </summary>
        ReduceEnemyTotalPoint = 16,

        /// <summary>
        /// 返还场上骰子到手上
        /// </summary>
        RepatriateSiteDice = 17,

        /// <summary>
        /// 复制自己一颗骰子
        /// </summary>
        CloneSelf = 18,

        /// <summary>
        /// 增加自己4个或以上骰子增加力量
        /// </summary>
        IncreasePointByDiceCount = 20,

        /// <summary>
        /// 强制自己摇一次骰子
        /// </summary>
        ForceTossDices = 21,

        /// <summary>
        /// 下次摧毁无效
        /// </summary>
        DontDestroy = 22,

        /// <summary>
        /// 剩余2个时转为3个最大值
        /// </summary>
        ToMinPoint = 23,

        /// <summary>
        /// 回合结束时恢复生命值
        /// </summary>
        HealRoundEnd = 24,

        #endregion

        #region 敌人装备boss相关的骰子技能
        /// <summary>
        /// 被摧毁时敌人失去更多生命
        /// </summary>
        ModifyEnemyHpBeenDestroy,

        /// <summary>
        /// 被摧毁时自己失去更多生命
        /// </summary>
        ModifySelfHpBeenDestroy,

        /// <summary>
        /// 被摧毁时自己增加更多力量
        /// </summary>
        IncreasePointDiceDestroy,

        /// <summary>
        /// 自己骰子攻击增加
        /// </summary>
        IncreasePointSelfDice,

        /// <summary>
        /// 下次摧毁无效同时增加力量
        /// </summary>
        DontDestroyIncreasePoint,

        /// <summary>
        /// 暴击增加
        /// </summary>
        CritModify,

        /// <summary>
        /// 摧毁时补充骰子
        /// </summary>
        ReplenishDiceBeenDestroy,
        /// <summary>
        /// 自己点数较小时攻击改变
        /// </summary>
        ModifyAttackSiteLess,
        /// <summary>
        /// 自己点数较小时生命改变
        /// </summary>
        ModifyHpSiteLess,

        /// <summary>
        /// 增加自己护甲
        /// </summary>
        ModifySelfArmor,

        /// <summary>
        /// 下次摧毁无效，骰子回到手上
        /// </summary>
        BackToHand,

        /// <summary>
        /// 根据护甲获得或损失生命
        /// </summary>
        ModifyHpByArmor,




        #endregion

        #region 其他骰子技能
        /// <summary>
        /// 矮小的巨人 6级
        /// </summary>
        DiceAbility37= 37,

        /// <summary>
        /// 重力铠甲 6
        /// </summary>
        DiceAbility38,

        /// <summary>
        /// 愤怒的黑炎 7
        /// </summary>
        DiceAbility39,
        /// <summary>
        /// 寒冰碎片 6
        /// </summary>
        DiceAbility40,
        /// <summary>
        /// 滴血的净言 6
        /// </summary>
        DiceAbility41,
        /// <summary>
        /// 脆弱 6
        /// </summary>
        DiceAbility42,

        /// <summary>
        /// 致命数字 6
        /// </summary>
        DiceAbility43,
        /// <summary>
        /// 钝器 6
        /// </summary>
        DiceAbility44,

        /// <summary>
        /// 爆散的祈祷 7掉落骰子自身无法攻击
        /// </summary>
        DiceAbility45,
        /// <summary>
        /// 巴洛克 7摇出A使下次摧毁无效同时再次摇出
        /// </summary>
        DiceAbility46,

        /// <summary>
        /// 炫酷的变形 7摇出K能量都会增加，摇出A护甲增加
        /// </summary>
        DiceAbility47,
        /// <summary>
        /// 银铜交织？？ 7若摧毁增加护甲大于1则不可摧毀，自己护甲减少进攻
        /// </summary>
        DiceAbility48,
        /// <summary>
        /// 魔术空间？？ 7攻击摧毁时生命减少，护甲增加
        /// </summary>
        DiceAbility49,
        /// <summary>
        /// 稳固核心 7增加护甲被摧毁时增加力量
        /// </summary>
        DiceAbility50,


        /// <summary>
        /// 忧愁的音符8被摧毁掉落时治疗自己
        /// </summary>
        DiceAbility51,
        /// <summary>
        /// 静寂一线8护甲越多攻击越高
        /// </summary>
        DiceAbility52,

        /// <summary>
        /// 请停留在最后的笑声8攻击力达到一定程度就无敌
        /// </summary>
        DiceAbility53,
        /// <summary>
        /// 黑白魔板9拥有护甲时治愈消失，失去护甲时攻击消失
        /// </summary>
        DiceAbility54,

        /// <summary>
        /// 枯叶之歌9如果同类骰子多余1个则减少攻击
        /// </summary>
        DiceAbility55,





        /// <summary>
        /// 终结之矢 7摇出A免疫一次伤害（一个回合）
        /// </summary>
        DiceAbility57 = 57,

        /// <summary>
        /// 黑光活力 7 摇出k多一次投掷
        /// </summary>
        DiceAbility58,

        /// <summary>
        /// 银铜交织 7 伤害降低
        /// </summary>
        DiceAbility59,
        /// <summary>
        /// 熔火 7 摇出2增加攻击
        /// </summary>
        DiceAbility60,
        /// <summary>
        /// 治愈之指？ 9 摇出1增加生命，护甲被摧毁损伤生命
        /// </summary>
        DiceAbility61,
        /// <summary>
        /// DiceAbility62 to DiceAbility68 carry no summary; counting on from DiceAbility57 = 57
        /// makes DiceAbility61 61, so these are 62 to 68 and match their names. Adding a member
        /// anywhere between DiceAbility57 and DiceAbility75 would move each later name off its
        /// number, e.g. DiceAbility62 would become 63.
        /// </summary>
        DiceAbility62,
        DiceAbility63,
        DiceAbility64,
        DiceAbility65,
        DiceAbility66,
        DiceAbility67,
        DiceAbility68,


        /// <summary>
        /// 韦神 9被摧毁则摧毁旁边骰子，点数相同则保存
        /// </summary>
        DiceAbility69,
        /// <summary>
        /// DiceAbility69 is 69, so these three are 70, 71 and 72; the name-equals-value pattern
        /// here holds only while no member between 57 and 75 is inserted or removed.
        /// </summary>
        DiceAbility70,
        DiceAbility71,
        DiceAbility72,
        /// <summary>
        /// 冰骑士 8摇出A时敌人被冻结一个回合
        /// </summary>
        DiceAbility73,
        /// <summary>
        /// DiceAbility73 is 73, so these are 74 and 75; DiceAbility75 is the last implicit member
        /// before the explicit jump, leaving 76 to 199 without a member.
        /// </summary>
        DiceAbility74,
        DiceAbility75,
		/// <summary>
		/// The explicit 200 restarts the count, so DiceAbility201 to DiceAbility220 take 201 to
		/// 220, and no change to the members above can move them. Casting any int from 76 to 199
		/// gives a DiceAbilityType that matches no name.
		/// </summary>
		DiceAbility200 = 200,
		DiceAbility201,
		DiceAbility202,
			DiceAbility203,
				DiceAbility204,
				DiceAbility205,
				DiceAbility206,
				DiceAbility207,
				DiceAbility208,
				DiceAbility209,
				DiceAbility210,
				DiceAbility211,
				DiceAbility212,
				DiceAbility213,
				DiceAbility214,
				DiceAbility215,
				DiceAbility216,
				DiceAbility217,
				DiceAbility218,
				DiceAbility219,
				/// <summary>
				/// DiceAbility220, at 220, is the last and highest member; a member appended after
				/// it would take 221.
				/// </summary>
				DiceAbility220





        #endregion
    };
}
