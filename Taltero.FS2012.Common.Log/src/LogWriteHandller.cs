/*
 * Declares a delegate with the same 22 parameters, in the same order, as ILogWriter.Write, so
 * DefaultLogwriter.Write can be bound to it.
 */
using System;

namespace Taltero.FS2012.Common.Log
{
	public delegate void LogWriteHandller(LogType type,
	String webserverIP, //웹서버IP
	String webUrl,  //웹주소
	String appIP, //App서버IP
	String appName, //App명
	String psName, //IIS
	int psID,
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
}
