using System.Collections;
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    // used to make skidmarks after the car, then destroy them after a while.
    public class SkidTrail : MonoBehaviour
    {
        /// <summary>
        /// Delay, in seconds, between losing the grandparent and destruction.
        /// </summary>
        [SerializeField] private float m_PersistTime;

        private IEnumerator Start()
        {
            while (true)
            {
                // Yielding first makes the first check run one frame after Start. The object must
                // keep a parent, or the next line throws.
                yield return null;
                if (transform.parent.parent == null)
                {
                    // if our grandparent is null, our parents have been destroyed, so destroy this too after the persist time
                    Destroy(gameObject, m_PersistTime);
                }
            }
        }
    }
}
