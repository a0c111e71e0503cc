/// <summary>
/// Implicit values 0 to 2 are saved as numbers, so keep this order.
/// </summary>
public enum Ferr2D_LoopMode
{
	/// <summary>
	/// Stops at the end of the terrain path.
	/// </summary>
	Stop,	
	
	/// <summary>
	/// Loops at the end of the terrain path.
	/// </summary>
	Loop,
	
	/// <summary>
	/// Moves to the next node.
	/// </summary>
	Next
}
