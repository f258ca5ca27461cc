using UnityEngine;
using PathologicalGames;

/// <summary>
/// A pooled explosion effect of the given size, back in the Effects pool once it has played.
/// </summary>
public class Explosion : MonoBehaviour
{
	public float size;
	public float duration = 1f;

	public void SetupExplosion(float size)
	{
		this.size = size;
		Invoke("Despawn", duration);
	}

	void Despawn()
	{
		PoolManager.Pools["Effects"].Despawn(transform);
	}
}
