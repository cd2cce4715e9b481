namespace I2.Loc
{
    /// <summary>
    /// Provides access to all terms using string constants instead of strings, f.ex:
    /// Instead of using ScriptLocalization.Get("MyTerm/Hi") use ScriptLocalization.MyTerm.Hi
    /// 
    /// This also has the advantage that Unity generates errors when a term is removed or 
    ///  added, unlike when strings are used.
    /// </summary>
    public static partial class ScriptLocalization
	{
    }
}
