/*
 * A main (story) event's window, a dialog ("Panel" with "Text" and "Next") of its pages one by
 * one, each page "text#note&..." shown as the text and its note. A main event told after a level
 * joins the story collection.
 */
using System;
using System.Linq;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.Data.Story;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.GameFramework.LoadSave;

namespace RensaNix.CatRun.Map
{
    public class MainEventUIManager : DialogUIManager
    {
        /// <summary>Asked before a bad event is kept away (curse 13 forbids it).</summary>
        public Func<CurseResult> OnAvoidNegativeEvents;

        public void SetWindowActive(EndAction func, int mainEventId, bool collect)
        {
            SetWindowActive(func, GameManagerEntry.GetManager<DataManager>().MainEventCache[mainEventId].Pages.Select(PageText).ToArray());
            if (collect)
            {
                LoadSave.Instance.Unlock.AddStoryCollect(mainEventId);
                LoadSave.Instance.SaveUnlockOnly();
            }
        }

        private static string PageText(SinglePage page)
        {
            string[] parts = ((string)page.Content).Split('&')[0].Split('#');
            return parts.Length > 1 ? parts[0] + "\n(" + parts[1].Trim() + ")" : parts[0];
        }
    }
}
