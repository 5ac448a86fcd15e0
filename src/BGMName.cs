/// <summary>
/// PlayBGM's first argument (0 = loop). The world map music loops, like the other map screens' PlayBGM(0, 2).
/// </summary>
public static class BGMName {
	public const int WorldMap = 0;
}
