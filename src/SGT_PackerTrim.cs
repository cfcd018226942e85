/// <summary>This enum determines how sub-textures will be trimmed.</summary>
public enum SGT_PackerTrim
{
	/// <summary>Find should not trim the sub-textures. Use this with the "All Found Textures" border style if you plan on precomputing a trim step if shifting is too expensive or you need more control.</summary>
	None,
	
	/// <summary>Find should remove rows and columns that are transparent black from sub-textures.</summary>
	Transparent,
	
	/// <summary>Find should remove rows and columns of color from sub-textures. This uses the top-left corner (0,0) as hthe color to trim.</summary>
	Colour,
	
	/// <summary>Find should remove rows/columns according to the first mode that triggers: Transparent, Colour. If no mode triggers then no trimming will be done.</summary>
	Auto
}
