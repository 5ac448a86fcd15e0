/// <summary>
/// Values stored under "Stage_"+n (GameStageData); an unsaved stage reads 0.
/// </summary>
public enum StageState {
	CLEAR = 1
}
