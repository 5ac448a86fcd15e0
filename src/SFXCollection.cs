/// <summary>
/// PlaySFX play counts; the common button sound plays twice, as PlaySFX(2, 2, ...) elsewhere.
/// </summary>
public static class SFXCollection {
	public const int CommonCollection = 2;
}
