/*
 * Drives the settings panel. firstSettingSetting finds the "UI_Setting" object, caches it and
 * hides it; it must run before initSetting, onClickBGM, onClickSFX and hideSetting, which all use
 * that cached reference. The stored BGM and SFX flags from GameManager, where 1 means on, set both
 * the visibility of each check mark and the SoundManager mute state, so the two stay in step. Each
 * click handler flips the stored flag, the check mark and the mute state together.
 */
using UnityEngine;

public class Setting {

	private GameObject go_Setting; // UI 설정

	public Setting() {}
	~Setting() {}


	/// <summary>
	/// 설정 첫 세팅
	/// </summary>
	public void firstSettingSetting() {
		// UI 탐색
		go_Setting = GameObject.Find("UI_Setting");
		// 비활성
		go_Setting.SetActive(false);
	} //firstSettingSetting

	/// <summary>
	/// 설정 초기화
	/// </summary>
	public void initSetting() {
		// Any stored value other than 1 counts as off here, so the check mark is hidden and the
		// sound is muted.
		GameObject go_Target = null;
		
		// BGM 체크 유무 활성화
		if (GameManager.SharedGameManager.GetBGMData() == 1) {
			go_Target = go_Setting.transform.FindChild("UI_Setting_Music_Check").gameObject;
			go_Target.SetActive(true);
			SoundManager.SharedSoundManager.SetBGMMute(false);
		} else {
			go_Target = go_Setting.transform.FindChild("UI_Setting_Music_Check").gameObject;
			go_Target.SetActive(false);
			SoundManager.SharedSoundManager.SetBGMMute(true);
		}
		
		// SFX 체크 유무 활성화
		if (GameManager.SharedGameManager.GetSFXData() == 1) {
			go_Target = go_Setting.transform.FindChild("UI_Setting_Sound_Check").gameObject;
			go_Target.SetActive(true);
			SoundManager.SharedSoundManager.SetSFXMute(false);
		} else {
			go_Target = go_Setting.transform.FindChild("UI_Setting_Sound_Check").gameObject;
			go_Target.SetActive(false);
			SoundManager.SharedSoundManager.SetSFXMute(true);
		}
	} //initSetting

	/// <summary>
	/// 설정 -> BGM On/Off
	/// </summary>
	public void onClickBGM() {
		GameObject go_Target = null;
		
		// A stored value other than 1 takes the else branch, so a click writes 1 and unmutes.
		if (GameManager.SharedGameManager.GetBGMData() == 1) {
			go_Target = go_Setting.transform.FindChild("UI_Setting_Music_Check").gameObject;
			go_Target.SetActive(false);
			GameManager.SharedGameManager.SetBGMData(0);
			SoundManager.SharedSoundManager.SetBGMMute(true);
		}  else {
			go_Target = go_Setting.transform.FindChild("UI_Setting_Music_Check").gameObject;
			go_Target.SetActive(true);
			GameManager.SharedGameManager.SetBGMData(1);
			SoundManager.SharedSoundManager.SetBGMMute(false);
		}
	} //onClickBGM

	/// <summary>
	/// 설정 -> SFX On/Off
	/// </summary>
	public void onClickSFX() {
		GameObject go_Target = null;

		if (GameManager.SharedGameManager.GetSFXData() == 1) {
			go_Target = go_Setting.transform.FindChild("UI_Setting_Sound_Check").gameObject;
			go_Target.SetActive(false);
			GameManager.SharedGameManager.SetSFXData(0);
			SoundManager.SharedSoundManager.SetSFXMute(true);
		}  else {
			go_Target = go_Setting.transform.FindChild("UI_Setting_Sound_Check").gameObject;
			go_Target.SetActive(true);
			GameManager.SharedGameManager.SetSFXData(1);
			SoundManager.SharedSoundManager.SetSFXMute(false);
		}
	} //onClickSFX

	/// <summary>
	/// 설정 숨기기
	/// </summary>
	public void hideSetting() {
		// Only the panel is hidden; the stored flags and mute states are left as they are.
		go_Setting.SetActive(false);
	} //hideSetting
	
	/// <summary>
	/// 설정 -> 버튼 활성화 유무
	/// </summary>
	/// <param name="value">If set to <c>true</c> value.</param>
	public void setSettingButton(bool value) {
		tk2dButton tk2d_Button = null;

		// Finds the panel itself, so this method also works when firstSettingSetting has not yet
		// run.
		if (go_Setting == null) {
			go_Setting = GameObject.Find("UI_Setting");
		} // if
		
		// Iterating a Transform visits only direct children, so tk2dButtons nested deeper are left
		// unchanged.
		foreach (Transform childrenTransform in go_Setting.transform) {
			tk2d_Button = childrenTransform.gameObject.GetComponent<tk2dButton>();
			
			if (tk2d_Button != null) {
				tk2d_Button.enabled = value;
				tk2d_Button = null;
			} // if
		} // for
	} //setSettingButton
}
