/// <summary>
/// Collection scope for results: global is 0 and friends only is 1.
/// </summary>
public enum GPCollectionType {
	GLOBAL = 0,
	FRIENDS = 1
}
