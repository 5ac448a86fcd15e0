/// <summary>
/// Board time spans are declared in reverse order, but the values run today 0, week 1 and all time
/// 2.
/// </summary>
public enum GPBoardTimeSpan
{
    ALL_TIME = 2,
	WEEK = 1,
	TODAY = 0
}
