/*
 * Turns an item id into a new prop by looking up a lazily built map of the concrete BaseProp
 * subclasses, keyed by their Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Map.Battle.Item.Props;

namespace RensaNix.CatRun.Map.Battle.Item
{
    /// <summary>
    /// 战斗道具管理: 按道具 Id 创建对应的 BaseProp 子类, 并运行道具的使用过程
    /// </summary>
    public class BattlePropsManager : GameManagerComponent
    {
        private static Dictionary<int, Type> _propTypes;

        public BaseProp CreateProp(int id, float[] parameters)
        {
            // Built on the first call by instantiating each subclass once to read its Id, so each
            // needs a parameterless constructor, and a duplicate Id makes ToDictionary throw.
            _propTypes ??= typeof(BaseProp).Assembly.GetTypes()
                .Where(type => type.IsSubclassOf(typeof(BaseProp)) && !type.IsAbstract)
                .ToDictionary(type => ((BaseProp)Activator.CreateInstance(type)).Id);
            if (!_propTypes.TryGetValue(id, out Type propType))
            {
                Debug.LogError("No battle prop for item " + id);
                return null;
            }
            var prop = (BaseProp)Activator.CreateInstance(propType);
            prop.SetParameters(parameters);
            return prop;
        }
    }
}
