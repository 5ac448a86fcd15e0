/*
 * Callback that hands over a string-to-int dictionary about asset bundle issues.
 */
using System.Collections.Generic;

public delegate void DelegateAssetBundleIssue (Dictionary<string, int> dic);
