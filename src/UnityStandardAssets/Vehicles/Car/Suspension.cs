using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    // used for suspension points (where the wheels are) to make them conform to the road surface.
    public class Suspension : MonoBehaviour
    {
        public GameObject
            wheel; // reference to the wheel, so that we can adjust because the wheel is using the suspension settings
        private Vector3 m_TargetOriginalPosition;
        private Vector3 m_Origin;


        private void Start()
        {
            // Rest positions are captured once; later offsets are measured from them.
            m_TargetOriginalPosition = wheel.transform.localPosition;
            m_Origin = transform.localPosition;
        }


        private void Update()
        {
            // The point follows the wheel's displacement. If the wheel moves from y 0.3 to 0.25,
            // this point drops 0.05 from its origin.
            transform.localPosition = m_Origin + wheel.transform.localPosition - m_TargetOriginalPosition;
        }
    }
}
