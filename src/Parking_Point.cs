using UnityEngine;

/// <summary>
/// Sits on the parking spot's trigger collider. Entering it with the trailer hitched parks the
/// vehicle; entering it without the trailer is wrong parking.
/// </summary>
public class Parking_Point : MonoBehaviour
{
	public static bool Parked;
	public static bool wrongParking;

	void Start()
	{
		Parked = false;
		wrongParking = false;
	}

	void OnTriggerEnter(Collider other)
	{
		if (childmaker.trailerConnected)
		{
			Parked = true;
		}
		else
		{
			wrongParking = true;
		}
	}
}
