/*
 * Reads generated term properties in English and in Chinese, and switches back to English in
 * finally, since this class does not reset the engine and the language setting is shared static
 * state.
 */
using I2.Loc;
using Xunit;

namespace RensaNix.CatRun.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void Property_ReadsTheTermsFileInTheCurrentLanguage()
        {
            Assert.Equal("English", LocalizationManager.CurrentLanguage);
            Assert.Equal("Easy", ScriptLocalization.UI_Start_GameMode.Mode_Easy);
            try
            {
                LocalizationManager.CurrentLanguage = "Chinese";
                Assert.Equal("简单", ScriptLocalization.UI_Start_GameMode.Mode_Easy);
                Assert.Equal("解锁全部角色（5）", string.Format(ScriptLocalization.UI_Purchase.PurchaseAll, 5));
            }
            finally
            {
                LocalizationManager.CurrentLanguage = "English";
            }
        }
    }
}
