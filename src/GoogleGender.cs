/// <summary>
/// Gender values: unknown is 0, male is 1 and female is 2.
/// </summary>
public enum GoogleGender {
	Unknown = 0,
	Male = 1,
	Female = 2,
}
