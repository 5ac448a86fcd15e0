/// <summary>
/// A stage data subject registers and removes BSIFObserver instances and notifies them.
/// </summary>
public interface BSIFStageDataSubject {



	void registerObserver(BSIFObserver o);
	void removeObserver(BSIFObserver o);
	void notifyObservers();
}
