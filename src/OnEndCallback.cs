/// <summary>
/// Callback invoked when an animation reaches its end
/// </summary>
public delegate void OnEndCallback();
