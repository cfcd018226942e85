/// <summary>This enum determines how large the borders in the atlas will be.</summary>
public enum SGT_PackerBorderSize
{
	None = 0,
	OnePixel = 1,
	/// <summary>
	/// These are ordinal codes, not percentages: TenPercent is stored as 2.
	/// </summary>
	TenPercent = 2,
	TwentyPercent = 3,
	ThirtyPercent = 4,
	FourtyPercent = 5,
	FiftyPercent = 6,
}
