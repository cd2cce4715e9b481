using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Map
{
    /// <summary>The map's tabs (the role window and the story collection): CloseTab shuts the open one.</summary>
    public class TabUIManager : GameManagerComponent
    {
        public void CloseTab()
        {
            GameManagerEntry.GetManager<RoleInfoUIManager>().SetWindowNative();
            GameManagerEntry.GetManager<StoryCollectUIManager>().SetWindowNative();
        }
    }
}
