/// <summary>
/// A stage effect subject registers, removes and notifies stage effect observers, including notices
/// about the destroy flag.
/// </summary>
public interface BSIFStageEffectSubject {


	void effectSubjectRegisterObserver(BSIFStageEffectObserver o);
	void effectSubjectRemoveObserver(BSIFStageEffectObserver o);
	void effectSubjectNotifyObservers();
	void notifyObserversDestroyMahjongFlag();
}
