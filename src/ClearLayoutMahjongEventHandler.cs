/// <summary>
/// Callback that takes an int index for clearing mahjong tiles in a layout.
/// </summary>
public delegate void ClearLayoutMahjongEventHandler(int index);
