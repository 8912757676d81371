unsafe static partial class Module1
{
	/// <summary>
	/// Static, so one job handle is shared process-wide; starts null.
	/// </summary>
	public static LM_HANDLE* jobHandle;

	public static bool bIsRalnotra;

	public static bool bIsFord;
}
