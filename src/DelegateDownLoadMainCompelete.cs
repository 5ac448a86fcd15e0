/*
 * Callback that receives a string-to-string dictionary when the main download completes.
 */
using System.Collections.Generic;

public delegate void DelegateDownLoadMainCompelete (Dictionary<string, string> dic);
