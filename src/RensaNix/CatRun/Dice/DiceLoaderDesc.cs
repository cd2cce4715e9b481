/*
 * Turns a DiceLoaderType into its localized display label by picking one fixed localization entry
 * per case.
 */
using I2.Loc;

namespace RensaNix.CatRun.Dice
{
    public static class DiceLoaderDesc
    {
        public static string GetDesc(DiceLoaderType type)
        {
            switch (type)
            {
                case DiceLoaderType.First:
                    return ScriptLocalization.Data_DiceLoader.DiceLoaderType_0;
                case DiceLoaderType.Second:
                    return ScriptLocalization.Data_DiceLoader.DiceLoaderType_1;
                case DiceLoaderType.Thrid:
                    return ScriptLocalization.Data_DiceLoader.DiceLoaderType_2;
                // Any value outside the three listed cases returns null, so callers need to handle
                // a missing label.
                default:
                    return null;
            }
        }
    }
}
