/// <summary>
/// Game request kinds: gift is 1 and wish is 2, so the default value 0 matches no member.
/// </summary>
public enum GPGameRequestType
{
	TYPE_GIFT = 1,
	TYPE_WISH = 2
}
