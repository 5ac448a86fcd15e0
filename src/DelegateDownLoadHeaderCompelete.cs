/// <summary>
/// Callback that receives the file list when the header download completes.
/// </summary>
public delegate void DelegateDownLoadHeaderCompelete (string[] fileList);
