/*
 * Finds a descendant transform by name or by relative path at any depth. The UI components use it
 * to reach their own labels.
 */
using UnityEngine;

namespace RensaNix.CatRun.Utility
{
    public static class TransformExtensions
    {
        /// <summary>
        /// 在所有子孙节点中查找, name 可以是 "a/b" 形式的路径; 深度优先, 找不到返回 null
        /// </summary>
        public static Transform RecursiveFind(this Transform transform, string name)
        {
            // Tries this level first, so a match directly under this node wins over any deeper
            // one.
            Transform result = transform.Find(name);
            if (result != null)
            {
                return result;
            }

            // Each child's whole subtree is searched before the next sibling, so the first child
            // in order wins among deeper matches.
            for (int i = 0; i < transform.childCount; i++)
            {
                result = transform.GetChild(i).RecursiveFind(name);
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }
    }
}
