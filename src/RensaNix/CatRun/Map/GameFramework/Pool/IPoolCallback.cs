namespace RensaNix.CatRun.Map.GameFramework.Pool
{
    /// <summary>
    /// 对象池回调: 池中对象取出与放回时, 其上实现此接口的组件被通知
    /// </summary>
    public interface IPoolCallback
    {
        void OnSpawned();

        void OnDespawned();
    }
}
