/// <summary>
/// Subject side of the boss skill observer pattern: registers and removes observers, then
/// broadcasts layout changes and stop, pause, resume, destroy or rebuild signals to them.
/// </summary>
public interface BSIFBossSkillEventSubject {

	void registerObserver(BSIFBossSkillEventObserver o);
	void removeObserver(BSIFBossSkillEventObserver o);
	void notifyObservers();
	void notifyCurrentLayoutChange();
	void notifyStopSkill();
	void notifyPauseSkill();
	void notifyResumeSkill();
	void notifyDestroySkill();
	void notifyReBuildSkill();
}
