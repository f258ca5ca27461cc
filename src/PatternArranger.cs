/*
 * An editor context-menu tool. It places 16 copies of go in a ring of radius 6.5 around this
 * object, 22.5 degrees apart, which closes the full 360 degrees.
 */
using UnityEngine;

public class PatternArranger : MonoBehaviour
{
	public Transform go;

	[ContextMenu("Arrange")]
	public void Arrange()
	{
		for (int i = 0; i < 16; i++)
		{
			Transform r = GameObject.Instantiate(go, transform.position, Quaternion.identity);
			r.Translate(Vector3.up * 6.5f);
			r.RotateAround(transform.position, Vector3.forward, -22.5f * i);
		}
	}
}
