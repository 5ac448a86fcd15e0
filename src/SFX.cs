/// <summary>
/// 1-based clip numbers (Sound/SFX/BS_LunaticNight_SFX_0NN) for PlaySFX's index.
/// </summary>
public enum SFX {
	SHUFFLE = 24
}
