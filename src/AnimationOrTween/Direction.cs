namespace AnimationOrTween
{
	/// <summary>
	/// Which direction to animate the object bound to this event.
	/// </summary>

	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
