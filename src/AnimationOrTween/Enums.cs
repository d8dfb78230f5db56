namespace AnimationOrTween
{
	/// <summary>
    /// Used by Tween widgets.
    /// </summary>
    public enum Direction
    {
        /// <summary>
        /// Reverse the animation.
        /// </summary>
        Reverse = -1,
        
        /// <summary>
        /// Figure out which way to animate based on the current state.
        /// </summary>
        Toggle = 0,

        /// <summary>
        /// Play the animation forward.
        /// </summary>
        Forward = 1,
    }

	/// <summary>
	/// Condition constraining the animation.
	/// </summary>
	public enum DisableCondition
	{
		/// <summary>
		/// The signs match Direction: -1 for reverse, 1 for forward, 0 for neither.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Defines how the target object will be initially set
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Zero is DoNothing, so an unset condition leaves the target untouched.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
