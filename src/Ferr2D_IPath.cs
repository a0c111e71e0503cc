using UnityEngine;

/// <summary>
/// A simple interface that a terrain path must have so the system can easily manage the paths.
/// </summary>
public interface Ferr2D_IPath
{
	/// <summary>
	/// Called whenever the terrain area is updated. You don't need to do anything with this, but you should have some sort of path generation.
	/// </summary>
	void RecreatePath();
}
