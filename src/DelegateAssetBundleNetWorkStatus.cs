/// <summary>
/// Callback that carries an int network status value for asset bundle handling.
/// </summary>
public delegate void DelegateAssetBundleNetWorkStatus (int value);
