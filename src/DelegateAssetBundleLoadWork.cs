/// <summary>
/// Parameterless callback for asset bundle load work.
/// </summary>
public delegate void DelegateAssetBundleLoadWork ();
