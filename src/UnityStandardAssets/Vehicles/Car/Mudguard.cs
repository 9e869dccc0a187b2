using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    // used for care mudguards to turn when the wheel turns
    // (and in the current implementation, it doesn't move with suspension).
    public class Mudguard : MonoBehaviour
    {
        /// <summary>
        /// Must be assigned; Update dereferences it every frame.
        /// </summary>
        public CarController carController; // reference to the car controller, for reading the steer angle
        private Quaternion m_OriginalRotation;


        private void Start()
        {
            m_OriginalRotation = transform.localRotation;
        }


        private void Update()
        {
            // The steer angle is applied on top of the starting rotation, so the mudguard keeps
            // its modelled tilt and turns only about local Y.
            transform.localRotation = m_OriginalRotation*Quaternion.Euler(0, carController.CurrentSteerAngle, 0);
        }
    }
}
