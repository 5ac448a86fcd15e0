/// <summary>
/// Parameterless callback for saving resources.
/// </summary>
public delegate void ResourcesSaveEventHandler();
