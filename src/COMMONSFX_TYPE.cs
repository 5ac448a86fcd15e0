/// <summary>
/// PlaySFX play counts.
/// </summary>
public enum COMMONSFX_TYPE {
	LOADING = 1
}
