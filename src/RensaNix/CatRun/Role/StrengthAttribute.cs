/*
 * Attribute whose current value always equals its maximum, computed from base and modifiers like
 * VariableAttribute. TrueValue keeps the computed result before the MinValue floor.
 */
using UnityEngine;

namespace RensaNix.CatRun.Role
{
    /// <summary>
    /// 注意，务实属性是从骰子界面加入的，属性值即为当前值。
    /// 之后的结算可以根据务实扣除！
    /// </summary>
    public class StrengthAttribute : RoleAttribute
    {
        public StrengthAttribute(AttributeName name, float baseValue, float minValue)
        {
            _name = name;
            MinValue = minValue;
            _baseValue = baseValue;
            // UpdateValues is not called here, so modifiers take effect only after BaseValue is
            // set or UpdateValues runs.
            MaxValue = _baseValue;
        }

        private float _baseValue;

        private float _maxValue;

        private AttributeName _name;

        public override AttributeName Name => _name;

        public override float CurrentValue
        {
            get => MaxValue;
            // Writes are ignored; the value only changes through base or modifiers.
            set { }
        }

        public float TrueValue { get; private set; }

        public sealed override float MaxValue
        {
            get => _maxValue;
            protected set
            {
                // Base 5, a −8 flat modifier and MinValue 0 give TrueValue −3 but MaxValue 0.
                TrueValue = value;
                _maxValue = Mathf.Clamp(value, MinValue, float.PositiveInfinity);
            }
        }

        public override float BaseValue
        {
            get => _baseValue;
            set
            {
                // The base is floored at MinValue before modifiers apply; the modified sum can
                // still fall below it.
                _baseValue = Mathf.Clamp(value, MinValue, float.PositiveInfinity);
                UpdateValues();
            }
        }

        /// <summary>
        /// 根据属性修改器和基础值 计算 属性当前值、最大值。
        /// </summary>
        public override void UpdateValues()
        {
            var oldValue = MaxValue;
            var sumValue = _baseValue;
            var scale = 1f;
            foreach (var modifierList in _dictAttributeModifiers.Values)
            {
                foreach (var modifier in modifierList)
                {
                    sumValue += modifier.Value;
                    scale += modifier.Percent;
                }
            }

            MaxValue = sumValue * scale;

            // Old and new values are both maxima, since current mirrors the max.
            NotifyAttributeChange(oldValue, MaxValue);
        }
    }
}
