/// <summary>
/// 1-based PlaySFX clip numbers; clip 2 is the button click.
/// </summary>
public static class SFXName {
	public const int ButtonClick = 2;
}
