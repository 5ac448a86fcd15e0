/// <summary>
/// Callback that receives an int version value reported by the server.
/// </summary>
public delegate void DelegateServerVersionValue (int versionValue);
