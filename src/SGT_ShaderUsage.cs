/// <summary>This enum is used to control when some variations of shaders can be compiled into the shader chache.
/// Shaders are compiled on demand ( https://docs.unity3d.com/Manual/OptimizingGraphicsPerformance.html ),
/// making the game Idle at the first time the shader is used!
/// By compiling the shaders when the game is built you can remove this game Idle and also make sure 
/// the shaders are setup properly to be compiled for the target platform (some features like fog will not work without it).
/// </summary>
public enum SGT_ShaderUsage
{
	/// <summary>Never compile some of the variations. Set this when not used or to remove it, see the Explanation tooltips of the next parameters before doing so</summary>
	NeverEnabled,
	
	/// <summary>Compile the shaders only if required. This can cause the shader to be compile and have game idle, but only once the first time the shader is required.</summary>
	SometimesEnabled,
	
	/// <summary>Compile the shaders variations. It eliminates possible game idle caused by shader compilation</summary>
	AlwaysEnabled
}
