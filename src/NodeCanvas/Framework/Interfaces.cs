/*
 * Contracts that NodeCanvas tasks and classes implement to expose a nested graph and its
 * instances, an assigned task, sub-parameters or sub-tasks, or a per-frame Update. Each is a small
 * capability that a caller can detect by checking the type. An IUpdatable still needs its graph to
 * forward the Update call.
 */
namespace NodeCanvas.Framework
{
    ///<summary>Any Task with a GraphParameter must implement this interface.</summary>
    public interface IGraphAssignable
    {
        Graph nestedGraph { get; set; }
        Graph[] GetInstances();
    }

    ///<summary>Any Task with a ITaskAssignable parameter must implement this interface.</summary>
    public interface ITaskAssignable
    {
        Task task { get; set; }
    }

    ///<summary>Any class that should show in a task's informed subparameters such as BBParameter array, must implement this.</summary>
    public interface ISubParametersContainer
    {
        BBParameter[] GetSubParameters();
    }

    ///<summary>Any Task with a Task[] parameter must implement this interface.</summary>
    public interface ISubTasksContainer
    {
        Task[] GetSubTasks();
    }

    ///<summary>Any class that should get updated must implement this. These classes need also be processed in Graph overrides.</summary>
    public interface IUpdatable
    {
        void Update();
    }
}
