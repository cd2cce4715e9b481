/*
 * Contract for a statement's text, audio clip and meta string.
 */
using UnityEngine;

namespace NodeCanvas.DialogueTrees
{
    ///<summary>Used to pass information about what and who is saying something. This gets passed around a lot.</summary>
    public interface IStatement
    {
        string text { get; }
        AudioClip audio { get; }
        string meta { get; }
    }
}
