/// <summary>
/// Parameterless callback raised when copying from local to cache completes.
/// </summary>
public delegate void DelegateLocalFromToCacheComplete ();
