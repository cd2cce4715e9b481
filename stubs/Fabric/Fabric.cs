/*
 * Stand-in for the Fabric audio plug-in and its AudioStuff helpers: the procedure's tasks import
 * both namespaces and use nothing from them, so each only has to exist.
 */
namespace Fabric
{
    internal static partial class FabricNamespace
    {
    }
}

namespace AudioStuff
{
    internal static partial class AudioStuffNamespace
    {
    }
}
