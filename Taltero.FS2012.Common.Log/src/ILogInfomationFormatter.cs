/*
 * Contract for turning a log event into text. It has four settable row and column strings with
 * their replacements, a 22-argument Format that returns one row, and Format(Exception) for
 * exception text. DefaultLogFormatter implements it.
 */
using System;

namespace Taltero.FS2012.Common.Log
{
	public interface ILogInfomationFormatter
	{
		String RowString { get; set; }
		
		String ColumnString { get; set; }

		String ReplaceRowString { get; set; }

		String ReplaceColumnString { get; set; }

		String Format(LogType type,  
						  String webserverIP, 
						  String webUrl, 
						  String appIP, 
						  String appName, 
						  String psName, 
						  Int32 psID, 
						  String clientIP, 
						  String userID,
						  String serviceID, 
						  String inputArgs, 
						  String contextGUID, 
						  String strStartTime, 
						  String strEndTime, 
						  String strDuration, 
						  String message,
						  String p1, 
						  String p2, 
						  String p3, 
						  String p4, 
						  String p5, 
						  String errorMessage);

        String Format(Exception ex);
	}
}
