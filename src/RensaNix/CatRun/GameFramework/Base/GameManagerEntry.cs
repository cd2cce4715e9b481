/*
 * A static registry of manager components that holds at most one per exact runtime type.
 * Components add themselves with RegisterComponent and remove themselves with UnRegisterComponent.
 * Callers fetch them with GetManager, which scans the list in order. A component whose type is
 * already registered is ignored, so the first one registered stays. Lookups compare exact types,
 * so asking for a base class never returns a subclass.
 */
using System;
using UnityEngine;

namespace RensaNix.CatRun.GameFramework.Base
{
    public static class GameManagerEntry
    {
        /// <summary>
        /// 管理器组件集合。
        /// </summary>
        private static readonly System.Collections.Generic.List<GameManagerComponent> _managerComponents = new System.Collections.Generic.List<GameManagerComponent>();

        /// <summary>
        /// 获取游戏框架组件。
        /// </summary>
        /// <typeparam name="T">要获取的游戏框架组件类型。</typeparam>
        /// <returns>要获取的游戏框架组件。</returns>
        public static T GetManager<T>() where T : GameManagerComponent
        {
            // When no manager of exactly type T is registered, this logs a warning and returns
            // null, so callers must handle null.
            return (T)GetManager(typeof(T));
        }

        /// <summary>
        /// 获取游戏框架组件。
        /// </summary>
        /// <param name="type">要获取的游戏框架组件类型。</param>
        /// <returns>要获取的游戏框架组件。</returns>
        public static GameManagerComponent GetManager(Type type)
        {
            foreach (GameManagerComponent gameManagerComponent in _managerComponents)
            {
                if (gameManagerComponent.GetType() == type)
                {
                    return gameManagerComponent;
                }
            }

            Debug.LogWarning("Can't find this Manager Component" + type);
            return null;
        }


        /// <summary>
        /// 注册游戏框架组件。
        /// </summary>
        /// <param name="gameManagerComponent">要注册的游戏框架组件。</param>
        internal static void RegisterComponent(GameManagerComponent gameManagerComponent)
        {
            // For a UnityEngine.Object, == null is also true for a destroyed object.
            if (gameManagerComponent == null)
            {
                Debug.LogError("Game Manager Component is invalid");
                return;
            }

            Type gameManagerComponentType = gameManagerComponent.GetType();
            foreach (GameManagerComponent component in _managerComponents)
            {
                if (component.GetType() == gameManagerComponentType)
                {
                    // This is logged as info only. The duplicate stays out of the list, so when it
                    // is destroyed later its UnRegisterComponent call logs an error.
                    Debug.Log(string.Format("Game Manager Component {0} is already exist.", gameManagerComponentType));
                    return;
                }
            }

            _managerComponents.Add(gameManagerComponent);
        }

        /// <summary>
        /// 取消注册游戏框架组件。
        /// </summary>
        /// <param name="gameManagerComponent">要取消注册的游戏框架组件。</param>
        internal static void UnRegisterComponent(GameManagerComponent gameManagerComponent)
        {
            if (gameManagerComponent == null)
            {
                Debug.LogError("Game Manager Component is invalid");
                return;
            }

            // Only the instance that was actually added is found and removed, not another
            // component of the same type.
            if (!_managerComponents.Contains(gameManagerComponent))
            {
                Debug.LogError(string.Format("{0} has not register", gameManagerComponent.GetType()));
                return;
            }

            _managerComponents.Remove(gameManagerComponent);
        }
    }
}
