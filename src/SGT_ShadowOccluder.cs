/// <summary>
/// This enum is used to determine what vertices will be used for the shadow occluder
/// </summary>
public enum SGT_ShadowOccluder
{
	/// <summary>Only the inner vertex ring of the bounds mesh will be used as the shadow occluder</summary>
	Ring = 00,
	
	/// <summary> All the verticies of the bounds mesh will be used as the shadow occluder</summary>
	Planet = 01
}
