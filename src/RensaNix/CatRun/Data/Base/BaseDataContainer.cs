/*
 * Generic ScriptableObject holding a serialized list of T; concrete subclasses fix T and add the
 * asset menu entry.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

namespace RensaNix.CatRun.Data.Base
{
    public class BaseDataContainer<T> : ScriptableObject
    { 
        public List<T> Contents;
    }
}
