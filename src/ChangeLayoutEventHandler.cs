/// <summary>
/// Parameterless callback that signals a layout change.
/// </summary>
public delegate void ChangeLayoutEventHandler();
