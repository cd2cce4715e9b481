/*
 * Stores an id with a concrete parameter array and lets two entries be combined or separated by
 * adding or subtracting their parameters index by index.
 */
using System;

namespace RensaNix.CatRun.Data.Base
{
    /// <summary>
    /// 基础数据
    /// </summary>
    [Serializable]
    public class BaseValueData
    {
        #region field

        public int Id;

        public float[] Parameters;

        #endregion

        /// <summary>
        /// 合并参数
        /// </summary>
        public void Merge(BaseValueData other)
        {
            // Loops over this entry's length, so other needs at least as many parameters. Example:
            // [2,5] merged with [1,1] gives [3,6], and UnMerge with [1,1] restores [2,5].
            for (var i = 0; i < this.Parameters.Length; i++)
            {
                this.Parameters[i] += other.Parameters[i];
            }
        }

        /// <summary>
        /// 合并参数
        /// </summary>
        public void UnMerge(BaseValueData other)
        {
            for (var i = 0; i < this.Parameters.Length; i++)
            {
                this.Parameters[i] -= other.Parameters[i];
            }
        }
    }
}
