/// <summary>
/// Package delivery type, with the same 0 and 1 values as the message type.
/// </summary>
public enum GP_RTM_PackageType {
	RELIABLE = 0,
	UNRELIABLE = 1
}
