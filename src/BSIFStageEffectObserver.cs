/// <summary>
/// A stage effect observer is told through a bool whether mahjong destruction is flagged.
/// </summary>
public interface BSIFStageEffectObserver {


	void destroyMahjongFlag(bool isValue);
}
