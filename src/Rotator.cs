/*
 * Spins this object around axis at speed, scaled by RealTime.deltaTime each frame.
 */
using UnityEngine;

public class Rotator : MonoBehaviour
{
	public Vector3 axis;
	public float speed;

	void Update()
	{
		transform.Rotate(axis * RealTime.deltaTime * speed);
	}
}
