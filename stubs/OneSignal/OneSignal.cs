// Stand-in for the OneSignal push notification plug-in: only the types the game's OneSignalPlatform interface names.
using System.Collections.Generic;
using UnityEngine;

public class OneSignal : MonoBehaviour
{
	public enum LOG_LEVEL { NONE, FATAL, ERROR, WARN, INFO, DEBUG, VERBOSE }

	public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);
}
