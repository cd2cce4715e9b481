/*
 * Stand-in for ParadoxNotion's NodeCanvas framework: the graph, task and blackboard-parameter
 * types that the game's NodeCanvas contracts name.
 */
namespace NodeCanvas.Framework
{
    public abstract class Graph
    {
    }

    public abstract class Task
    {
    }

    public abstract class BBParameter
    {
    }
}
