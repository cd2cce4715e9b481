/*
 * Base class for manager services. Each instance registers itself in GameManagerEntry on Awake and
 * unregisters on destroy, so overrides must call base.
 */
using UnityEngine;

namespace RensaNix.CatRun.GameFramework.Base
{
    public class GameManagerComponent : MonoBehaviour
    {
        protected virtual void Awake()
        {
            GameManagerEntry.RegisterComponent(this);
        }

        protected virtual void OnDestroy()
        {
            GameManagerEntry.UnRegisterComponent(this);
        }
    }
}
