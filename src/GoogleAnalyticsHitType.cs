/*
 * Analytics hit kinds from page view to timing, implicitly numbered 0 to 7.
 */
using UnityEngine;

public enum GoogleAnalyticsHitType {

	PAGEVIEW,
	APPVIEW,
	EVENT,
	TRANSACTION,
	ITEM,
	SOCIAL,
	EXCEPTION,
	TIMING	
}
