/*
 * Properties a dialogue speaker provides: a name, a portrait as texture or sprite, a text colour,
 * and a position and transform for placing dialogue.
 */
using UnityEngine;

namespace NodeCanvas.DialogueTrees
{
    ///<summary>An abstract IDialogueActor to use with DialogueTrees. Its auto implemented when inherited by a Component type such as Monobehaviour.</summary>
    public interface IDialogueActor
    {
        string name { get; }
        Texture2D portrait { get; }
        Sprite portraitSprite { get; }
        Color dialogueColor { get; }
        Vector3 dialoguePosition { get; }
        Transform transform { get; }
    }
}
