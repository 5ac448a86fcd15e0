/// <summary>
/// 1-based PlaySFX clip numbers; clip 1 is the title sound (Logo.cs).
/// </summary>
public enum SFX_VOLUME {
	TITLE = 1
}
