/*
 * Provides a global switch for debug logging: log forwards its message to Unity's Debug.Log only
 * while the static flag, which is on by default, is set.
 */
using System;
using UnityEngine;

//--------------------------------------------
public class BS : UnityEngine.Object {
    protected static bool debugLog_ = true; //!< Output log in debug develop.

    public static bool DebugLog {
        get { return debugLog_; }
        set { debugLog_ = value; }
    }

    // Standard log output.
    public static void log( string s ) {
        if( debugLog_ == false )
            return;
        Debug.Log( s );
    }
}
