using UnityEngine;

/// <summary>
/// A fighter that stands on a grid tile: an enemy or a block.
/// </summary>
public class TileCharacter : CombatCharacter
{
}

public class Enemy : TileCharacter
{
	/// <summary>
	/// Tapping an enemy makes it the target of the player's actions.
	/// </summary>
	void OnMouseUpAsButton()
	{
		PlayerController.Instance.target = this;
	}
}

public class Block : TileCharacter
{
	/// <summary>
	/// Broken by an attack: the block is gone, and nobody gets its effect.
	/// </summary>
	public void DestroyByEnemy(CombatCharacter destroyer)
	{
		Destroy();
	}

	/// <summary>
	/// A block landed on the bottom row warns that it will explode.
	/// </summary>
	public void Charge()
	{
		flasher.ToggleFlash(true);
	}

	/// <summary>
	/// Explodes on the player's pods, hitting one with this block's attack, and is gone.
	/// </summary>
	public void HostileExplosion()
	{
		flasher.ToggleFlash(false);
		Attack();
		Destroy();
	}
}
