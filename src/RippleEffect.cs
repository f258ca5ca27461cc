using UnityEngine;

/// <summary>
/// The ripple a wave attack sends over the battlefield from where it starts.
/// </summary>
public class RippleEffect : MonoBehaviour
{
	static RippleEffect _instance;
	public static RippleEffect Instance { get { return _instance; } }

	public Animator anim;

	void Awake()
	{
		if (_instance == null)
		{
			_instance = this;
		}

		if (_instance != this)
		{
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Only world positions are used in this part.
	/// </summary>
	public void EmitRipple(Vector3 position, DimensionSpace space)
	{
		transform.position = position;
		anim.Play("Ripple");
	}
}
