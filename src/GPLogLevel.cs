/// <summary>
/// Log levels rise with severity: verbose 0, info 1, warning 2, error 3.
/// </summary>
public enum GPLogLevel {
	VERBOSE = 0,
	INFO = 1,
	WARNING = 2,
	ERROR = 3
}
