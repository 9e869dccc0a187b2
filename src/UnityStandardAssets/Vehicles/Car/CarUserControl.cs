using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
namespace UnityStandardAssets.Vehicles.Car
{
    /// <summary>
    /// FixedUpdate reads input in the physics step, so the car receives it at the same rate the
    /// physics runs.
    /// </summary>
    [RequireComponent(typeof (CarController))]
    public class CarUserControl : MonoBehaviour
    {
        // the car controller we want to use
        private CarController m_Car;

        private void Awake()
        {
            // get the car controller
            m_Car = GetComponent<CarController>();
        }

        private void FixedUpdate()
        {
            // pass the input to the car!
            float h = CrossPlatformInputManager.GetAxis("Horizontal");
            float v = CrossPlatformInputManager.GetAxis("Vertical");
            // The vertical axis is passed for both of the last two arguments, so one axis drives
            // both of them.
            m_Car.Move(h, v, v);
        }
    }
}
