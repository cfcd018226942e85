/// <summary>
/// This enum is used to determine if the planet is a sphere, or a cube
/// </summary>
public enum SGT_SurfaceConfiguration
{
	/// <summary>
	/// Explicit 0 and 1 keep stored settings stable if entries are reordered.
	/// </summary>
	Sphere = 00,
	Cube = 01
}
