/// <summary>
/// This is a method of calculating the orientation of the
/// ribbon as it is tesselated.
/// </summary>
public enum eOrientationMode : int
{
    /// <summary>
    /// The widths and up vector are interpolated as separate
    /// values and then the orientation of the ribbon is
    /// calculated by going through each segment and constructing
    /// the ribbon mesh based on this interpolated width and
    /// up vector
    /// </summary>
    NODE,

    /// <summary>
    /// Along with the node's width and up vector, the tangent
    /// of the curve at the node is also taken into account to
    /// calculate the plane of the tessellated ribbon.  This 
    /// means that there will be twisting of the widths will be
    /// interpolated along this plane.
    /// </summary>
    TANGENT
}
