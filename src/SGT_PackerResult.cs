/// <summary>This enum determines what happened if a texture packer failed to pack the input textures.</summary>
public enum SGT_PackerResult
{
	/// <summary>Textures successfully packed.</summary>
	Success,
	
	/// <summary>There wasn't enough space in the atlas for one of the input textures.</summary>
	AtlasTooSmall,
	
	/// <summary>The packer ran out of atlases to use.</summary>
	NotEnoughAtlases,
	
	/// <summary>An unknown error. Really only used for initialization.</summary>
	Unknown
}
