using System;
using System.Runtime.InteropServices;

namespace Taltero.FS2012.Common.Log
{
	/// <summary>
	/// A fixed GUID gives the interface a stable COM identity; changing it breaks COM clients
	/// registered against it.
	/// </summary>
	[Guid("6547C90F-8E02-44a6-9E72-0790A0FE0044")]
	public interface ILogWriter
	{
		/// <summary>
		/// Contract for writing one record; the parameter order defines the column order in the log
		/// file.
		/// </summary>
		void Write(LogType type, 
                String webserverIP, 	//웹서버IP
                String webUrl,		    //웹주소
				String appIP, 		    //App서버IP
				String appName, 	    //App서버명
				String psName, 		    //프로그램명
				Int32 psID, 		    //프로세스ID
				String clientIP,	    //클라이언트IP
				String userID,		    //아이디
				String serviceID,	    //코드정보
				String inputArgs,	    //입력정보
				String contextGUID,     //ContextID
				String strStartTime,    //시작시간
				String strEndTime,	    //종료시간
				String strDuration,	    //수행시간
				String message,		    //내용
				String p1,			    //권한정보
				String p2, 			    //보고서ID
				String p3,			    //보고서Version
				String p4,			    //보고서옵션
				String p5,			    //보고서부가정보
				String errorMessage);	//에러
	}
}
