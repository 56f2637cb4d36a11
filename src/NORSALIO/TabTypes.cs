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
}
