namespace AnimationOrTween
{
	// What to do if the target game object is currently disabled
	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}
}
