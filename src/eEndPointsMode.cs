/// <summary>
/// This enum describes how the first and last nodes are
/// treated when the ribbon is created or updated or
/// re-evaluated
/// </summary>
public enum eEndPointsMode : int
{
    /// <summary>
    /// In this mode, the up vector of the end node
    /// orientation will be calculated automatically.
    /// The up vector will be calculated to be orthogonal
    /// to the direction of the curve for the first and
    /// last nodes
    /// </summary>
    AUTO,

    /// <summary>
    /// In this mode, the up vector of the first node 
    /// will be set to also be the up vector of the last
    /// node.  The up vector for these two nodes will 
    /// have to be set by the developer
    /// </summary>
    AUTOCLOSED,

    /// <summary>
    /// In this mode, all properties of the first and 
    /// last nodes are set by the user.  The RibbonTrail
    /// will NOT make any property changes to these nodes.
    /// </summary>
    EXPLICIT,
}
