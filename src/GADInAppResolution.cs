/// <summary>
/// In-app purchase outcomes: success, failure, invalid product or cancelled, implicitly numbered 0
/// to 3.
/// </summary>
public enum GADInAppResolution
{
	RESOLUTION_SUCCESS,
	RESOLUTION_FAILURE,
	RESOLUTION_INVALID_PRODUCT,
	RESOLUTION_CANCELLED
}
