namespace AnimationOrTween
{
	/// <summary>
	/// Bound objects can either be swapped out immediately, or after the animation finishes.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
