/*
 * Gives a frame delta that ignores Time.timeScale.
 */
using UnityEngine;

public class RealTime : MonoBehaviour
{
	static RealTime _instance;
	public static RealTime Instance { get { return _instance; } }

	float prevRealTime;
	float thisRealTime;

	void Awake()
	{
		if (_instance == null)
		{
			_instance = this;
		}

		if (_instance != this)
		{
			Destroy(this.gameObject);
		}
	}

	void Update()
	{
		prevRealTime = thisRealTime;
		thisRealTime = Time.realtimeSinceStartup;
	}

	public static float deltaTime
	{
		get
		{
			// A positive scale is divided out, e.g. 0.01 / 0.5 = 0.02 s. At zero scale it uses
			// real time since prevRealTime, which needs the instance.
			if (Time.timeScale > 0f)
				return Time.deltaTime / Time.timeScale;

			return Time.realtimeSinceStartup - Instance.prevRealTime;
		}
	}
}
