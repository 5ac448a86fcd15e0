/// <summary>
/// Callback that takes an int index when no more moves remain.
/// </summary>
public delegate void NoMoreMoveEventHandler(int index);
