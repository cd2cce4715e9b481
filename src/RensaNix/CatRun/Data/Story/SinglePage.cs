/*
 * Serializable wrapper around one localized string, so pages can be listed as entries.
 */
using System;
using I2.Loc;

namespace RensaNix.CatRun.Data.Story
{
    /// <summary>
    /// 主线事件的一页文字
    /// </summary>
    [Serializable]
    public class SinglePage
    {
        public LocalizedString Content;
    }
}
