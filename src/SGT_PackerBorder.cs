/// <summary>This enum determines what color will be used to fill left over space in the packed atlas.</summary>
public enum SGT_PackerBorder
{
	/// <summary>Leftover space will be transparent black (0,0,0,0).</summary>
	Transparent,
	
	/// <summary>Leftover space will be filled in with a color that smoothly connects to the edges of the incoming textures.</summary>
	Clamp,
	
	/// <summary>Leftover space will be filled in with a color that duplicates the found textures. This may duplicate textures, if space allows.</summary>
	Repeat
}
