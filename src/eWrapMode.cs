using UnityEngine;

/// <summary>
/// This enum determines what happens when the end of the
/// trail animation occurs
/// </summary>
public enum eWrapMode
{
  /// <summary>
  /// The nodes of the RibbonTrail will remain at their current
  /// position once the animation has reached its end
  /// </summary>
  ONCE,

  /// <summary>
  /// The RibbonTrail nodes are all reset back to their starting
  /// position to play the animation again
  /// </summary>
  LOOP
}
