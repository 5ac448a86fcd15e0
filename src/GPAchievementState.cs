/// <summary>
/// Achievement states: unlocked is 0, revealed is 1 and hidden is 2.
/// </summary>
public enum GPAchievementState {
	STATE_UNLOCKED = 0,
	STATE_REVEALED = 1,
	STATE_HIDDEN = 2
}
