/// <summary>
/// Parameterless callback raised when the header green flag is released.
/// </summary>
public delegate void DelegateHeaderGreenFlagRelease ();
