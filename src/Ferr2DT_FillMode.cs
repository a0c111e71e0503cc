/// <summary>
/// What sort of edges does this terrain have, if any, and arent those edges?
/// </summary>
public enum Ferr2DT_FillMode
{
	/// <summary>
	/// Members take implicit values 0 to 5 in order. Unity stores enum fields as these numbers, so
	/// reordering or inserting members changes the meaning of saved terrains.
	/// </summary>
	Closed,			// The last point will return to the first.
	Skirt,			// "Skirt" edges on the left and right.
	None,			// No filler. If the terrain doesn't auto close, the last edge is flat unless you specify an end node!
	
	/// <summary>
	/// Fill mode. The terrain will be inverted. Filler points are still used.
	/// </summary>
	InvertedClosed,

	/// <summary>
	/// Fills in the terrain sort of like "closed", but using the custom filler points as the fill points!
	/// </summary>
	FillOnlyClosed,

	/// <summary>
	/// Same thing, but with skirts at the end, rather than closed.
	/// </summary>
	FillOnlySkirt		 
}
