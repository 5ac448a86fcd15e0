/// <summary>
/// Callback that takes an int resources index when a mahjong is destroyed.
/// </summary>
public delegate void DestroyMahjongEventHandler(int resourcesIndex);
