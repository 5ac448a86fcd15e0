using UnityEngine;

/// <summary>
/// Named only by an alias in ReloadAssetBundle.cs; nothing uses it.
/// </summary>
public class PMonoBehaviour : MonoBehaviour {
}
