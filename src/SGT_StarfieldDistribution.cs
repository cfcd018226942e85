/// <summary>This enum determines how the stars are distributed inside the starfield.</summary>
public enum SGT_StarfieldDistribution
{
	/// <summary>
	/// Explicit numbers 0 to 8 keep stored values fixed even if entries are reordered.
	/// </summary>
	OnSphere = 00,
	
	OnDome = 01,
	
	OnCircle = 02,
	
	OnCube = 03,
	
	InSphere = 04,
	
	InDome = 05,
	
	InCircle = 06,
	
	InCube = 07,
	
	EllipticalGalaxy = 08
}
