/// <summary>
/// Purchase states: purchased is 0, canceled is 1 and refunded is 2.
/// </summary>
public enum GooglePurchaseState {
	PURCHASED = 0,
	CANCELED = 1,
	REFUNDED = 2,	
}
