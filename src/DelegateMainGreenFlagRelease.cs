/// <summary>
/// Parameterless callback raised when the main green flag is released.
/// </summary>
public delegate void DelegateMainGreenFlagRelease ();
