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

		// The same four kinds under the names the IO engine (Common.IO) and the forms (Tool.UI.Forms) write.
		Normal = NORMAL,
		Error = ERROR,
		Filter = OPERATION,
		None = NORMAL,
		INFO = NORMAL,
		ERR = ERROR,
		SYS = OPERATION,
		FILE_LOG = OPERATION,
	}
}
