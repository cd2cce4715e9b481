/*
 * Shows a role's attack value, spawns a pooled AttackEffect under the Effect child when it
 * changes, and builds the attack tooltip from base value and modifier.
 */
using DG.Tweening;
using System;
using TMPro;
using UniRx;
using UnityEngine;
using RensaNix.CatRun.Map.GameFramework.Pool;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Utility;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.UI
{
    public class UITipsAttack : UIBaseTips
    {
        [SerializeField]
        private RoleEntity _roleEntity;
        private TextMeshProUGUI _textAttack;
        private Transform _effectRoot;
        private Subject<Unit> _subject;
        private PoolManager _poolManager;

        private void Awake()
        {
            _textAttack = transform.RecursiveFind("TextAttack").GetComponent<TextMeshProUGUI>();
            _effectRoot = transform.RecursiveFind("Effect");
            _subject = new Subject<Unit>();
            // ThrottleFirst passes the first change and drops further ones for 0.1 s, so three
            // changes within 50 ms spawn a single effect.
            _subject.ThrottleFirst(TimeSpan.FromSeconds(0.1f)).Subscribe((_) => ShowEffect());
        }

        protected override void Start()
        {
            base.Start();
            _poolManager = GameManagerEntry.GetManager<PoolManager>();
        }

        private void OnDestroy()
        {
            // Disposing the subject ends the throttled subscription with the object.
            _subject.Dispose();
        }

        public void SetAttackText(int attack)
        {
            _textAttack.text = attack.ToString();
        }

        public void HandleAttackChange(object sender, AttributeChangeEventArgs args)
        {
            StrengthAttribute strengthAttribute = (StrengthAttribute)args.Attribute;
            int beforeValue = 0;
            // The previous value is read back from the displayed text; text that does not parse
            // yields 0.
            int.TryParse(_textAttack.text, out beforeValue);
            // TrueValue is truncated to an int before display and comparison.
            int currentValue = (int)strengthAttribute.TrueValue;
            SetAttackText(currentValue);

            if(currentValue != beforeValue)
            {
                _subject.OnNext(Unit.Default);
            }
        }

        private void ShowEffect()
        {
            _poolManager.Spawn("AttackEffect", _effectRoot);
        }

        protected override string[] GetTipsInfos()
        {
            StrengthAttribute attribute = (StrengthAttribute)_roleEntity.RoleState.GetAttribute(AttributeName.Attack);
            int deltaValue = (int)attribute.TrueValue - (int)attribute.BaseValue;
            string valueContent = "";
            if(deltaValue != 0)
            {
                // The custom format signs the modifier: base 10 with +3 shows "10+3", with -2
                // shows "10-2"; zero has its own branch because this format would print a bare "+"
                // for it.
                valueContent = string.Format("{0}{1:+#;-#}", attribute.BaseValue, deltaValue);
            }
            else
            {
                valueContent = string.Format("{0}", attribute.BaseValue);
            }
            string content = string.Format(I2.Loc.ScriptLocalization.CodeText_BattleTips.Attack_Desc, valueContent);
            return new string[] { content };
        }
    }
}
