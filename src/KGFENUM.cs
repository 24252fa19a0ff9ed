public enum KGFOrientation
{
	Horizontal,
	Vertical

}

public enum	KGFAlignmentHorizontal
{
	Left,
	Middle,
	Right,
}

public enum	KGFAlignmentVertical
{
	Top,
	Middle,
	Bottom,
}


public enum KGFeDebugLevel
{
	/// <summary>
	/// The levels rise in severity, so a numeric threshold compare can filter messages.
	/// </summary>
	eAll = 0,
	eDebug = 1,
	eInfo = 2,
	eWarning = 3,
	eError = 4,
	eFatal = 5,
	eOff = 6,

}

public enum KGFeItemsPerPage
{
	/// <summary>
	/// Each value equals its page size, so casting to int gives the item count.
	/// </summary>
	e10 = 10,
	e25 = 25,
	e50 = 50,
	e100 = 100,
	e250 = 250,
	e500 = 500,
}
