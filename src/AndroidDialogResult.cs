/// <summary>
/// Outcomes a dialog can report, with implicit values from YES at 0 to CLOSED at 5.
/// </summary>
public enum AndroidDialogResult
{
		YES,
		NO,
		RATED,
		REMIND,
		DECLINED,
		CLOSED
}
