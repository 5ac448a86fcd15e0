using UnityEngine;

/// <summary>
/// Sound options: 1 means on, 0 off. Values go straight to EncryptedPlayerPrefs, and a fresh
/// install reads 1, so music and sound start on.
/// </summary>
public class GameOptionData {
	public GameOptionData () {
	}

	~GameOptionData () {
	}

	public void setBGMData (int value) {
		EncryptedPlayerPrefs.SetInt("Option_BGM", value);
	}

	public int getBGMData () {
		return EncryptedPlayerPrefs.GetInt("Option_BGM", 1);
	}

	public void setSFXData (int value) {
		EncryptedPlayerPrefs.SetInt("Option_SFX", value);
	}

	public int getSFXData () {
		return EncryptedPlayerPrefs.GetInt("Option_SFX", 1);
	}
}
