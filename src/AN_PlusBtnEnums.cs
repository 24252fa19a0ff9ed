public enum AN_PlusBtnAnnotation
{
	/// <summary>
	/// Members take the implicit values 0, 1 and 2 in the order listed.
	/// </summary>
	ANNOTATION_NONE,
	ANNOTATION_BUBBLE,
	ANNOTATION_INLINE,
}

public enum AN_PlusBtnSize
{
	SIZE_SMALL,
	SIZE_MEDIUM,
	SIZE_TALL,
	SIZE_STANDARD,
}
