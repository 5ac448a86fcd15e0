/// <summary>
/// Parameterless callback for getting resources.
/// </summary>
public delegate void GetResourcesEventHandler();
