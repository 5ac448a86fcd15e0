/*
 * Maps Unity's internet reachability to 0 (none), 1 (carrier data) or 2 (local network) and
 * reports it through EventNetWorkStatusChange: once straight away from init, then from Update on
 * each frame the value changes while isStop is false.
 */
using UnityEngine;

public class BSLoadAssetBundleNetWorkStatusHelperScript : MonoBehaviour {
    public event DelegateAssetBundleNetWorkStatus EventNetWorkStatusChange;

    private int currentNetWorkResultValue_;
    private bool isInit;
    public bool isStop;

    // Update is called once per frame
    void Update() {
        if (isInit && !isStop) {
            networkObserver();
        }
    }

    public void init(DelegateAssetBundleNetWorkStatus del) {
        EventNetWorkStatusChange += del;
        currentNetWorkResultValue_ = currentNetworkStatus();
        isInit = true;
        EventNetWorkStatusChange(currentNetWorkResultValue_);
    }

    public int currentNetworkStatus() {
        // Starts at 0, so a reachability value outside the three cases is also reported as none.
        int result = 0;
        switch (Application.internetReachability) {
            case NetworkReachability.NotReachable:
                result = 0;
                break;

            case NetworkReachability.ReachableViaCarrierDataNetwork:
                result = 1;
                break;

            case NetworkReachability.ReachableViaLocalAreaNetwork:
                result = 2;
                break;
        }

        return result;
    }

    public void networkObserver() {
        int currentNetStatus = currentNetworkStatus();

        // Only changes are reported, so subscribers see each transition once.
        if (currentNetStatus != currentNetWorkResultValue_) {
            currentNetWorkResultValue_ = currentNetStatus;
            EventNetWorkStatusChange(currentNetWorkResultValue_);
        }
    }
}
