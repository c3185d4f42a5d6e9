/*
 * Turns one log event into a single text row. The row holds the type letter and 21 further fields,
 * joined by the first configured separator and ended by a newline, in the same column order as the
 * FSLogHeader line that DefaultLogwriter writes at the top of each new file.
 * DefaultLogwriter.Write creates a fresh formatter for each call and writes the returned row, so
 * no state carries over between calls. A second overload renders an exception as its ToString
 * text.
 */
using System;
using System.Linq;
using System.Text;

namespace Taltero.FS2012.Common.Log
{
	public class DefaultLogFormatter : ILogInfomationFormatter
	{
		public virtual String RowString
		{
			get;
			set;
		}

		public virtual String ColumnString
		{
			get;
			set;
		}

		public virtual String ReplaceRowString
		{
			get;
			set;
		}

		public virtual String ReplaceColumnString
		{
			get;
			set;
		}

		/// <summary>
		/// <seealso cref="DefaultLogwriter.FSLogHeader"/> 참고: 수정금지
		/// </summary>
		public virtual String Format(LogType type, 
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
                                    String errorMessage)
		{
			// Only the first entry of the configured separator array is used. It goes between each
			// pair of fields and never after the last one, giving 22 columns to match the header.
			String[] seperator = DefaultLogwriter.Settings.Seperator;

			// A null or empty client address is logged as the loopback address, so that column is
			// never blank. Other null fields are appended as nothing, which leaves empty columns
			// between separators.
			if (clientIP == null || clientIP == "") clientIP = "127.0.0.1";

			StringBuilder builder = new StringBuilder();

			builder.Append(DefaultLogwriter.GetMessageTypeName(type));
			builder.Append(seperator[0]);
			builder.Append(webserverIP);
			builder.Append(seperator[0]);
			builder.Append(webUrl);
			builder.Append(seperator[0]);
			builder.Append(appIP);
			builder.Append(seperator[0]);
			builder.Append(appName);
			builder.Append(seperator[0]);
			builder.Append(psName);
			builder.Append(seperator[0]);
			builder.Append(psID);
			builder.Append(seperator[0]);
			builder.Append(clientIP);
			builder.Append(seperator[0]);
			builder.Append(userID);
			builder.Append(seperator[0]);
			builder.Append(serviceID);
			builder.Append(seperator[0]);
			builder.Append(inputArgs);
			builder.Append(seperator[0]);
			builder.Append(contextGUID);
			builder.Append(seperator[0]);
			builder.Append(strStartTime);
			builder.Append(seperator[0]);
			builder.Append(strEndTime);
			builder.Append(seperator[0]);
			builder.Append(strDuration);
			builder.Append(seperator[0]);
			builder.Append(message);
			builder.Append(seperator[0]);
			builder.Append(p1);
			builder.Append(seperator[0]);
			builder.Append(p2);
			builder.Append(seperator[0]);
			builder.Append(p3);
			builder.Append(seperator[0]);
			builder.Append(p4);
			builder.Append(seperator[0]);
			builder.Append(p5);
			builder.Append(seperator[0]);
			builder.Append(errorMessage);
			// The trailing newline makes each call one complete row, so rows appended to the same
			// file do not run together.
			builder.Append(Environment.NewLine);

			return builder.ToString();
		}

		
		/// <summary>
		/// Returns the exception's ToString text, which includes its type, message and stack trace
		/// and may span several lines.
		/// </summary>
		public String Format(Exception ex)
		{
			return ex.ToString();
		}
	}
}
