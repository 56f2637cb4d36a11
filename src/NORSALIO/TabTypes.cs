/*
 * Enumerations for tab position, tab selector visibility and triangle direction.
 */
namespace NORSALIO
{
	public enum ColorTabPosition
	{
		Top = 0,
		Bottom = 1
	}

	public enum ShowTabSelector
	{
		Always = 0,
		Automatic = 1,
		Never = 2
	}

	internal enum TriangleDrawDirection
	{
		LEFT = 1,
		RIGHT = 2,
		UP = 3,
		DOWN = 4
	}
}
