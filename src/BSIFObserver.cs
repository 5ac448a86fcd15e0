/// <summary>
/// An observer receives the stage data controller through dataUpdate.
/// </summary>
public interface BSIFObserver {


	void dataUpdate(AbstractStageDataController dataController);

}
