	/// <summary>
	/// Nine screen regions: three vertical bands, then six corner and side positions.
	/// </summary>
	public enum TouchPosition
	
	{
	    Top,
	    Middle,
	    Bottom,
	    TopLeft,
	    TopRight,
	    MiddleLeft,
	    MiddleRight,
	    BottomLeft,
	    BottomRight
	}
