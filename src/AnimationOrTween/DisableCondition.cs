namespace AnimationOrTween
{
	/// <summary>
	/// Direction the animation is currently playing in is only half of the picture.
	/// In many cases it may be more accurate to look at which direction it was playing in the last time.
	/// </summary>

	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
