/*
 * Fills the box collider's world bounds with cloud particles. A grid stepped by stepSize samples
 * Perlin noise, and each cell whose value falls below density emits one long-lived particle,
 * jittered within its cell. Random is reseeded to 0 first, so heights and offsets come out the
 * same every run.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof(BoxCollider))]

public class Clouds : MonoBehaviour
{
	[SerializeField]	[Range(0f,1f)]	private float			density;
	private Bounds			area;
	[SerializeField]	private float			noiseScale = 0.0003f;
	[SerializeField]	private float			minSize = 2000F;
	[SerializeField]	private float			maxSize = 4000F;
	[SerializeField]	private float			stepSize = 500F;

	void Start()
	{
		area = GetComponent<BoxCollider>().bounds;
		StartCoroutine(GenerateClouds());
	}

	public IEnumerator GenerateClouds()
	{		// Find the particle system		
		var system = GetComponent<ParticleSystem>();
		// Clear stored particles		
		system.Clear();

		Random.seed = 0;

		for (var x = area.min.x; x < area.max.x; x += stepSize)
		{
			for (var z = area.min.z; z < area.max.z; z += stepSize)
			{
				var p = Mathf.PerlinNoise(x * noiseScale + area.min.x, z * noiseScale + area.min.z);
				if (p < density)
				{
					// Lower noise gives bigger clouds: p equal to density yields minSize, p of 0
					// yields maxSize.
					var size = Mathf.Lerp(minSize, maxSize, Mathf.InverseLerp(density, 0, p));
					// Two centred randoms multiplied keep heights near the middle, within a
					// quarter of the box height either way.
					var y = area.center.y + area.size.y * (Random.value - 0.5F) * (Random.value - 0.5F);
					var pos = new Vector3(x, y, z);					
					pos += new Vector3(Random.value * stepSize, 0, Random.value * stepSize);
					system.Emit(pos, Vector3.zero, size, 99999, Color.white);
				}
			}
		}
		yield return null;
	}

}
