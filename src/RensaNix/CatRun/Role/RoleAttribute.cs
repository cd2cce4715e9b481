/*
 * Base class for role attributes that keep lists of modifiers grouped by ModifierType and tell
 * subscribers when their values change. Each add, remove or clear of a modifier is followed by a
 * call to the abstract UpdateValues, which a subclass implements to recompute its values from
 * these lists. The subclass can then report old and new values through the protected
 * NotifyAttributeChange. The Equipment and Round lists exist from construction, and any other type
 * gets its list on its first AddModifier.
 */
using System;
using System.Collections.Generic;

namespace RensaNix.CatRun.Role
{
    public abstract class RoleAttribute
    {
        /// <summary>
        /// 属性名称
        /// </summary>
        public abstract AttributeName Name { get; }
        /// <summary>
        /// 属性最小值
        /// </summary>
        protected float MinValue { get; set; }

        public abstract float CurrentValue { get; set; }

        public abstract float MaxValue { get; protected set; }

        public abstract float BaseValue { get; set; }

        /// <summary>
        /// 属性变更监听
        /// </summary>
        private event EventHandler<AttributeChangeEventArgs> _attributeChangeListener;

        /// <summary>
        /// 属性变更修饰器 字典
        /// </summary>
        protected Dictionary<ModifierType, List<AttributeModifier>> _dictAttributeModifiers;

        protected RoleAttribute()
        {
            // The Equipment and Round lists are created up front so that GetAttributeModifiers,
            // ClearModifier and ContainModifier work for them before any AddModifier call.
            _dictAttributeModifiers = new Dictionary<ModifierType, List<AttributeModifier>>();
            _dictAttributeModifiers.Add(ModifierType.Equipment, new List<AttributeModifier>());
            _dictAttributeModifiers.Add(ModifierType.Round, new List<AttributeModifier>());
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void Release()
        {
            // Drops every subscriber at once; the modifier lists are kept as they are.
            _attributeChangeListener = null;
        }

        /// <summary>
        /// 更新数值
        /// </summary>
        public abstract void UpdateValues();

        /// <summary>
        /// 添加属性修饰器
        /// </summary>
        /// <param name="type"></param>
        /// <param name="modifier"></param>
        public void AddModifier(ModifierType type, AttributeModifier modifier)
        {
            if (!_dictAttributeModifiers.ContainsKey(type))
            {
                _dictAttributeModifiers.Add(type, new List<AttributeModifier>());
            }
            // The modifier is bound to this attribute before it joins the list and before
            // UpdateValues recomputes the values.
            modifier.SetOwner(this);
            GetAttributeModifiers(type).Add(modifier);
            UpdateValues();
        }

        /// <summary>
        /// 移除属性修饰器
        /// </summary>
        /// <param name="type"></param>
        /// <param name="modifier"></param>
        public void RemoveModifier(ModifierType type, AttributeModifier modifier)
        {
            if (!_dictAttributeModifiers.ContainsKey(type))
            {
                UnityEngine.Debug.LogError(string.Format("ModifiierType {0} has not been added", type));
            }
            GetAttributeModifiers(type).Remove(modifier);
            // Recomputes even when the modifier was not in the list, because List.Remove just
            // returns false in that case.
            UpdateValues();
        }

        /// <summary>
        /// 清除修饰器
        /// </summary>
        /// <param name="type">修饰器类型</param>
        public void ClearModifier(ModifierType type)
        {
            // For a type that was never registered this throws KeyNotFoundException, because
            // GetAttributeModifiers indexes the dictionary directly.
            GetAttributeModifiers(type).Clear();
            UpdateValues();
        }

        /// <summary>
        /// 是否包含修饰器
        /// </summary>
        /// <param name="type"></param>
        /// <param name="modifier"></param>
        /// <returns></returns>
        public bool ContainModifier(ModifierType type, AttributeModifier modifier)
        {
            return GetAttributeModifiers(type).Contains(modifier);
        }

        /// <summary>
        /// 通知属性变更
        /// </summary>
        /// <param name="lastValue">之前的值</param>
        /// <param name="currentValue">当前值</param>
        protected void NotifyAttributeChange(float lastValue, float currentValue)
        {
            // A C# event with no subscribers is null, and invoking it would throw, so the method
            // returns early.
            if(_attributeChangeListener == null)
            {
                return;
            }
            _attributeChangeListener(this, new AttributeChangeEventArgs(lastValue, currentValue, this));
        }

        /// <summary>
        /// 通知属性变更
        /// </summary>
        public void NotifyAttributeChange()
        {
            if (_attributeChangeListener == null)
            {
                return;
            }
            // Sends CurrentValue as both the last and the current value, so listeners get the
            // present state without an actual change.
            _attributeChangeListener(this, new AttributeChangeEventArgs(CurrentValue, CurrentValue, this));
        }
        /// <summary>
        /// 获取属性修改器
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<AttributeModifier> GetAttributeModifiers(ModifierType type)
        {
            // Returns the live list, so edits made to it directly skip UpdateValues and send no
            // notification.
            return _dictAttributeModifiers[type];
        }


        #region 事件
        public void AddListener(EventHandler<AttributeChangeEventArgs> listener,bool getNotifyWhenAdd = true)
        {
            _attributeChangeListener += listener;
            if(getNotifyWhenAdd)
            {
                // Only the newly added listener is called here, not every subscriber, and it
                // receives LastValue equal to CurrentValue.
                listener(this,new AttributeChangeEventArgs(CurrentValue, CurrentValue, this));
            }
        }

        public void RemoveListener(EventHandler<AttributeChangeEventArgs> listener)
        {
            // Removing a listener that was never added leaves the event unchanged.
            _attributeChangeListener -= listener;
        }
        #endregion
    }
}
