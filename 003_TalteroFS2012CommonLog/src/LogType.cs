namespace Taltero.FS2012.Common.Log
{
	/// <summary>
	/// Record kinds; each maps to a one-letter code used in rows and file names.
	/// </summary>
	public enum LogType
	{
		NORMAL = 0,
		ERROR = 1,
		OPERATION = 2,
		PERFORMANCE = 3,
	}
}
