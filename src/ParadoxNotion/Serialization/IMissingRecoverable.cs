/*
 * Contract for objects that record a missing type's name and a recovery state as strings.
 */
using UnityEngine;

namespace ParadoxNotion.Serialization
{
    public interface IMissingRecoverable
    {
        string missingType { get; set; }
        string recoveryState { get; set; }
    }
}
