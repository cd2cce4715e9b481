/*
 * Forwards each particle collision on this object to a UnityEvent set in the inspector, and does
 * nothing when none is assigned.
 */
using UnityEngine;
using UnityEngine.Events;

namespace RensaNix.CatRun.Map.Battle.Particle
{
    public class ParticleCollisionTrigger : MonoBehaviour
    {
        #region field

        public UnityEvent Callback;
        #endregion

        private void OnParticleCollision(GameObject other)
        {
            if (Callback == null)
                return;

            Callback.Invoke();
        }
    }
}
