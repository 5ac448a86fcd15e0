namespace AnimationOrTween
{
/// <summary>
/// Whether the tween will disable the collider or rigidbody.
/// </summary>

public enum DisableCondition
{
	/// <summary>
	/// Values match Direction: -1 disables after reverse, 1 after forward, 0 never.
	/// </summary>
	DisableAfterReverse = -1,
	DoNotDisable = 0,
	DisableAfterForward = 1,
}
}
