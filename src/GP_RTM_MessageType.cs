/// <summary>
/// Real-time message delivery: reliable is 0 and unreliable is 1.
/// </summary>
public enum GP_RTM_MessageType {
	Reliable = 0,
	Unreliable = 1
}
