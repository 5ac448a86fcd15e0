/// <summary>
/// Passed as PlaySFX's play count; buttons elsewhere play clip 2 twice (PlaySFX(2, 2, ...)).
/// </summary>
public enum SFX_LIST {
	BUTTON_CLICK2 = 2
}
