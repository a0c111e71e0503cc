/// <summary>
/// Specifies which side of the terrain the specified line covers
/// </summary>
public enum Ferr2DT_TerrainDirection
{
	/// <summary>
	/// Top to Bottom are 0 to 3. None is fixed at 100, so it keeps its value if sides are added
	/// later.
	/// </summary>
	Top,
	Left,
	Right,
	Bottom,
	None = 100			// Clearly not a line.
}
