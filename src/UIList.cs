/// <summary>
/// 1-based PlaySFX clip numbers of the UI; clip 2 is the button click.
/// </summary>
public enum UIList {
	UI_BUTTON = 2
}
