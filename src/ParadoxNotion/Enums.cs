/*
 * Small option enums for ParadoxNotion tools: alignment, mouse buttons and events, collision and
 * trigger phases, comparisons, arithmetic operations, playback direction and key press types. None
 * assigns explicit values, so each first member is 0 and is the default for a field of that type.
 * Reordering members changes the numbers behind the names.
 */
using System;
using UnityEngine;


namespace ParadoxNotion
{
    /// <summary>Options for 2x2 cell group positioning</summary>
    public enum Alignment2x2
    {
        Default,
        Left,
        Right,
        Top,
        Bottom
    }

    /// <summary>Interaction types for mouse button keys</summary>
    public enum ButtonKeys
    {
        Left,
        Right,
        Middle
    }

    /// <summary>Interaction types that can occur on Collider</summary>
    public enum CollisionTypes
    {
        CollisionEnter,
        CollisionExit,
        CollisionStay
    }

    public enum CompactStatus
    {
        Failure,
        Success
    }

    /// <summary>Comparison methods</summary>
    public enum CompareMethod
    {
        EqualTo,
        GreaterThan,
        LessThan,
        GreaterOrEqualTo,
        LessOrEqualTo
    }

    /// <summary>Interaction types that can occur on mouse click</summary>
    public enum MouseClickEvent
    {
        MouseDown,
        MouseUp
    }

    /// <summary>Interaction types that can occur on mouse hover</summary>
    public enum MouseInteractionTypes
    {
        MouseEnter,
        MouseExit,
        MouseOver
    }

    /// <summary>Operation methods</summary>
    public enum OperationMethod
    {
        Set,
        Add,
        Subtract,
        Multiply,
        Divide
    }

    /// <summary>Directions for Editor playback</summary>
    public enum PlayDirections
    {
        Forward,
        Backward,
        Toggle
    }

    /// <summary>Interaction types that can occur on key press</summary>
    public enum PressTypes
    {
        Down,
        Up,
        Pressed
    }

    /// <summary>Interaction types that can occur on trigger</summary>
    public enum TriggerTypes
    {
        TriggerEnter,
        TriggerExit,
        TriggerStay
    }
}
