/// <summary>
/// Quest states run from upcoming at 1 to failed at 6, and no member equals 0.
/// </summary>
public enum GP_QuestState {
	STATE_UPCOMING = 1,
	STATE_OPEN = 2,
	STATE_ACCEPTED = 3,
	STATE_COMPLETED = 4,
	STATE_EXPIRED = 5,
	STATE_FAILED = 6
}
