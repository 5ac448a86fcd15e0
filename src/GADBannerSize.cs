using UnityEngine;



#if UNITY_ANDROID
#endif

#if UNITY_IPHONE
#endif




public enum GADBannerSize {
	BANNER = 1,
    SMART_BANNER = 2,
    FULL_BANNER = 3,
    LEADERBOARD = 4,
    MEDIUM_RECTANGLE = 5
}
