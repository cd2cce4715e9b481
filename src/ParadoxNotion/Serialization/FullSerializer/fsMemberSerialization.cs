/*
 * FullSerializer member selection modes: OptIn is 0, OptOut 1 and Default 2.
 */
namespace ParadoxNotion.Serialization.FullSerializer
{
    public enum fsMemberSerialization
    {
        OptIn,
        OptOut,
        Default,
    }
}
