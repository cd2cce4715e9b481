/*
 * One die of a role in a battle: its kind (loader slot, highest point), the ability it carries
 * and its point once tossed. It lives in the role's card deck, then in the hand, then on the site,
 * and is consumed when the round ends (tossed) or when something destroys it. Its views are the
 * hand card and the site slot that the role's bars bind to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UniRx;
using UnityEngine;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.UI;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Dice
{
    public class DiceEntity
    {
        /// <summary>
        /// 骰子离开的方式: 正常用掉(回合结束, 送回手上)或被摧毁
        /// </summary>
        public enum DiceConsumeType
        {
            Toss,
            Destroy
        }

        /// <summary>
        /// 加到点数上的修正
        /// </summary>
        public class PointModifier
        {
            public int Point;
        }

        public const int MinTossPoint = 1;

        private static int _idSeed;

        private readonly List<PointModifier> _pointModifiers = new List<PointModifier>();
        private int _basePoint;

        public DiceEntity(RoleEntity owner, int maxPoint, DiceLoaderType loaderType, DiceAbility diceAbility)
        {
            Id = ++_idSeed;
            Owner = owner;
            MaxPoint = maxPoint;
            LoaderType = loaderType;
            DiceAbility = diceAbility;
            diceAbility.RuntimeAbility.Bind(this);
        }

        public int Id { get; }

        public RoleEntity Owner { get; }

        public DiceLoaderType LoaderType { get; }

        public DiceAbility DiceAbility { get; }

        /// <summary>
        /// 投掷的点数范围, 不含修正
        /// </summary>
        public int MinPoint => MinTossPoint;

        public int MaxPoint { get; }

        /// <summary>
        /// 投出的点数加上修正
        /// </summary>
        public int Point => _basePoint + _pointModifiers.Sum(modifier => modifier.Point);

        /// <summary>
        /// 在拥有者场上的位置
        /// </summary>
        public int SiteIndex => Owner.SiteDices.IndexOf(this);

        public UIHandDiceInfo UIHandDice { get; set; }

        public UISiteDiceInfo UISiteDice { get; set; }

        /// <summary>
        /// 抽到手上的动画已播完
        /// </summary>
        public bool IsReady { get; private set; }

        public void SetReady()
        {
            IsReady = true;
            Owner.NotifyReadyHandDice();
        }

        public void Toss()
        {
            _basePoint = ZzRandom.Range(MinPoint, MaxPoint + 1);
        }

        public void SetBasePoint(int point)
        {
            _basePoint = point;
        }

        public void AddPointModifier(PointModifier modifier)
        {
            _pointModifiers.Add(modifier);
        }

        /// <summary>
        /// 特效的位置: 场上时在场上, 手上时在手牌上, 否则在拥有者处
        /// </summary>
        public Transform GetEffectRoot()
        {
            if (Owner.SiteDices.Contains(this) && UISiteDice != null)
            {
                return UISiteDice.EffectRoot;
            }
            if (UIHandDice != null)
            {
                return UIHandDice.EffectRoot;
            }
            return Owner.UIForm.EffectRoot;
        }

        /// <summary>
        /// 抽到手上时的效果; 现在没有, 立即结束
        /// </summary>
        public IObservable<Unit> OnCardDraw()
        {
            return Observable.Empty<Unit>();
        }
    }
}
