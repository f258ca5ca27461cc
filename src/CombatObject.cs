using UnityEngine;

/// <summary>
/// A grid cell by row and column. Row 0 is the top row and row 7 the bottom one.
/// </summary>
public struct CellCoordinates
{
	public int row;
	public int col;
}

/// <summary>
/// How many rows and columns a piece covers.
/// </summary>
public struct GridSize
{
	public int row;
	public int col;

	public GridSize(int row, int col)
	{
		this.row = row;
		this.col = col;
	}
}

/// <summary>
/// A piece that stands on the battle grid: its top-left cell, its footprint and its kind.
/// </summary>
public class CombatObject : MonoBehaviour
{
	public CellCoordinates coordinates;
	public GridSize gridSize = new GridSize(1, 1);
	public BlockType blockType;

	Vector3 lerpTarget;
	float lerpSpeed;

	public GridSize GetGridSize()
	{
		return gridSize;
	}

	/// <summary>
	/// Moves the piece to position at speed units a second.
	/// </summary>
	public void LerpToPosition(Vector3 position, float speed)
	{
		lerpTarget = position;
		lerpSpeed = speed;
	}

	void Update()
	{
		if (lerpSpeed > 0f)
		{
			transform.position = Vector3.MoveTowards(transform.position, lerpTarget, lerpSpeed * Time.deltaTime);
			if (transform.position == lerpTarget)
				lerpSpeed = 0f;
		}
	}
}
