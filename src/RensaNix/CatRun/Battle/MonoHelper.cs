/*
 * An empty component that gets the shared lazy, scene-persistent singleton behaviour through
 * MonoHelper.Instance.
 */
using RensaNix.CatRun.Battle.Process;
using RensaNix.CatRun.GameFramework.Template;

namespace RensaNix.CatRun.Battle
{
    public class MonoHelper : SingletonBehaviour<MonoHelper>
    {
    }
}
