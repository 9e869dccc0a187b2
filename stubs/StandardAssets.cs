// Small working replacement of the two Standard Assets classes the scripts call
// (UnityStandardAssets.Vehicles.Car.CarController and
// UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager). No physics: the car turns and
// moves its own transform.
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
	public class CarController : MonoBehaviour
	{
		[SerializeField] float m_MaximumSteerAngle = 25;
		// Units a second at full accel.
		[SerializeField] float m_Topspeed = 10;

		public float CurrentSteerAngle { get; private set; }

		// Turns by the steer angle a second at full accel, backwards when reversing, and moves
		// along the heading.
		public void Move(float steering, float accel, float footbrake)
		{
			steering = Mathf.Clamp(steering, -1, 1);
			accel = Mathf.Clamp(accel, -1, 1);
			CurrentSteerAngle = steering * m_MaximumSteerAngle;
			transform.localRotation = transform.localRotation * Quaternion.Euler(0, CurrentSteerAngle * accel * Time.deltaTime, 0);
			transform.localPosition = transform.localPosition + transform.localRotation * Vector3.forward * (accel * m_Topspeed * Time.deltaTime);
		}
	}
}

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		public static float GetAxis(string name)
		{
			return Input.GetAxis(name);
		}
	}
}
