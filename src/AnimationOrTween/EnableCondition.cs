namespace AnimationOrTween
{
	// What to do if the target game object is currently disabled
	public enum EnableCondition
	{
		/// <summary>
		/// What to do when the target is disabled before it plays.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}
}
