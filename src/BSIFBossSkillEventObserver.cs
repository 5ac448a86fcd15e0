/// <summary>
/// Callbacks a boss skill observer implements so a subject can stop, pause, resume, destroy or
/// rebuild its skill and report layout changes.
/// </summary>
public interface BSIFBossSkillEventObserver {







	void interfaceCurrentLayoutChange();
	bool interfaceUsingStopSkill();
	void interfaceStopSkill();
	void interfacePauseSkill(bool flag);
	void interfaceResumeSkill();
	void interfaceDestroySkill();
	void interfaceReBuildSkill();
}
