namespace AnimationOrTween
{
/// <summary>
/// Direction for tween animations.
/// </summary>

public enum Direction
{
	/// <summary>
	/// Toggle is 0, between Reverse -1 and Forward 1, so the sign gives the direction.
	/// </summary>
	Reverse = -1,
	Toggle = 0,
	Forward = 1,
}
}
