/*
 * Attribute whose maximum is base plus flat modifiers, times one plus the summed percent
 * modifiers, floored at MinValue. The current value stays between 0 and that maximum. BaseValue
 * changes recompute both.
 */
using UnityEngine;

namespace RensaNix.CatRun.Role
{
    public class VariableAttribute : RoleAttribute
    {
        public VariableAttribute(AttributeName name, float baseValue, float minValue)
        {
            Name = name;
            // MinValue is set before MaxValue so the MaxValue setter clamps against it.
            MinValue = minValue;
            _baseValue = baseValue;
            MaxValue = _baseValue;
            _currentValue = baseValue;
        }

        public override AttributeName Name { get; }

        private float _baseValue;

        private float _currentValue;

        private float _maxValue;

        public override float CurrentValue
        {
            get => _currentValue;
            set
            {
                var oldValue = _currentValue;
                // Clamps to 0, not MinValue.
                _currentValue = Mathf.Clamp(value, 0, MaxValue);
                NotifyAttributeChange(oldValue, _currentValue);
            }
        }

        public sealed override float MaxValue
        {
            get => _maxValue;
            protected set => _maxValue = Mathf.Clamp(value, MinValue, float.PositiveInfinity);
        }

        public override float BaseValue
        {
            get => _baseValue;
            set
            {
                _baseValue = value;
                UpdateValues();
            }
        }

        /// <summary>
        /// 根据属性修改器和基础值 计算 属性当前值、最大值。
        /// </summary>
        public override  void UpdateValues()
        {
            var oldValue = _currentValue;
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

            // Base 10 with modifiers (+5, +0.2) and (0, +0.3) gives 15 × 1.5 = 22.5.
            MaxValue = sumValue * scale;
            // Current only drops when it exceeds the new max; raising the max leaves current
            // unchanged. A drop notifies twice: once in the setter, once below.
            if (CurrentValue > MaxValue)
            {
                CurrentValue = MaxValue;
            }

            NotifyAttributeChange(oldValue, CurrentValue);
        }
    }
}
