/*
 * Plays a randomly chosen left or right dance, then calls itself again after 0 to 2.5 seconds for
 * as long as the object is active.
 */
using UnityEngine;

public class PodPilot : MonoBehaviour
{
	public Animator anim;

	void Start()
	{
		Dance();
	}

	void Dance()
	{
		if (gameObject.activeInHierarchy)
		{
			int rng = Random.Range(0, 2);
			if (rng == 0)
			{
				anim.Play("LeftDance");
			}
			else
			{
				anim.Play("RightDance");
			}

			Invoke("Dance", Random.Range(0f, 2.5f));
		}
	}
}
