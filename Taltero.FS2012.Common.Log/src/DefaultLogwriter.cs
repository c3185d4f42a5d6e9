/*
 * Appends formatted log rows to daily files under the configured log path. Write splits inputArgs
 * into a work name and an optional date key, gets an append stream for the matching file from
 * getStream, formats the row with DefaultLogFormatter and writes it as UTF-8. getStream creates
 * the day folder and, for a new file, writes the FSLogHeader line first. LoopWriterData keeps one
 * StreamWriter open across calls and fills a line template through WriteInLoop until Close is
 * called.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Linq;
using System.Configuration;
using System.Xml;
using System.Windows.Forms;

namespace Taltero.FS2012.Common.Log
{
	public class DefaultLogwriter : ILogWriter
	{
		private const string LOGMANAGER_SECTIONNAME = "logManagement_2012";

        /// <summary>
        /// Column names for the rows Format produces, 22 of them in the same order. getStream
        /// writes this line once at the top of each newly created file.
        /// </summary>
        public const string FSLogHeader = @"Type|WebServerIP|URL|AppServerIP|AppServerName|ProcessName|ProcessID|ClientIP|ClientID|ServiceID|Params|ContextID|StartTime|EndTime|Duration|Message|P1|P2|P3|P4|P5|Exception";

        /// <summary>
        /// The settings LogManager reads from App.config: parsing them again here would reset a
        /// log path set there.
        /// </summary>
        public static LogConfigSettings Settings
        {
            get
            {
                return LogManager.Settings;
            }
        }

		/// <summary>
		/// Counts failed attempts of the current Write call. It is instance state, so Write calls
		/// running at the same time on one writer share it.
		/// </summary>
		private int _RetryCount;
        

		public virtual void Write(LogType type,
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
			try
			{
            #region << 로그 파일 정보 생성 >>

                #region inputargs 정보를 통한 보고서 단위 로그 파일 구분 처리 [workname]

                    // Example: inputArgs "Work=Sales,DateKey=123" gives workname "Sales", the text
                    // after '=' in the first comma part. It gives datekey "DateKey", the key of
                    // the last part, which the check below turns into "123". A null inputArgs
                    // throws here, inside the try.
                    string workname = inputArgs.Split(',').FirstOrDefault().Split('=').LastOrDefault();
                    string datekey = inputArgs.Split(',').LastOrDefault().Split('=').FirstOrDefault();

                    if (datekey == @"DateKey") //일자기능이 포함된보고서의경우
                    {
                        datekey = inputArgs.Split(',').LastOrDefault().Split('=').LastOrDefault();
                    }
                    else //문구,버튼 로그
                    {
                        // Without a trailing DateKey entry the date key is null, which
                        // string.Format in getStream renders as empty, e.g. N__Sales.log.
                        datekey = null;
                    }
                    
                #endregion

            #endregion

                using (Stream dataStream = getStream(type, workname, datekey))
                {
                    String message2 = new DefaultLogFormatter().Format(type, webserverIP, webUrl, appIP, appName, psName, psID, clientIP, userID, serviceID, inputArgs, contextGUID, strStartTime, strEndTime, strDuration, message, p1, p2, p3, p4, p5, errorMessage);

                    using (StreamWriter writer = new StreamWriter(dataStream, Encoding.UTF8))
                    {
                        writer.Write(message2);
                        writer.Flush();
                    }
                }
			}
			catch (Exception)
			{
				// Any failure in parsing, opening or writing is swallowed. While the counter is
				// below five, the same call is repeated after a one-millisecond pause; otherwise
				// the row is dropped.
				if (_RetryCount++ < 5)
				{
					Thread.Sleep(1);
					
					Write(type,
								webserverIP,
								webUrl,
								appIP,
								appName,
								psName,
								psID,
								clientIP,
								userID,
								serviceID,
								inputArgs,
								contextGUID,
								strStartTime,
								strEndTime,
								strDuration,
								message,
								p1,
								p2,
								p3,
								p4,
								p5,
								errorMessage);
				}
			}
			finally
			{
				_RetryCount = 0;
			}
		}
		
        public static void WriteInLoop(String message, String[] key, String lineMessage, StreamWriter sw)
        {
            // Fills a line template: each key[0] becomes the message, and key[1] and key[2] each
            // become the current time as yyyy-MM-dd HH:mm:ss.fff. The time is read separately for
            // each key, so the two values can differ by a millisecond. Example: with keys
            // {"#M","#S","#E"}, the template "#S #E #M" and the message "done" give two timestamps
            // followed by done. Nothing is flushed here.
            sw.Write(lineMessage.Replace(key[0], message).Replace(key[1], DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")).Replace(key[2], DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
        }

        public static void WriteInLoop(String message, String inputArgs, String[] key, String lineMessage, StreamWriter sw)
        {
            // Same as the three-key form, plus each key[3] is replaced by inputArgs, so Keys needs
            // at least four entries.
            sw.Write(lineMessage.Replace(key[0], message).Replace(key[1], DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")).Replace(key[2], DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")).Replace(key[3], inputArgs));
        }
		
		/// <summary>
		/// 로그박스 파일 Column인 구분자 내용입니다.
		/// </summary>	
		public static String GetMessageTypeName(LogType type)
		{
			// Alias names in LogType share these values, so INFO yields N and ERR yields E. Any
			// other numeric value gives a dash.
			switch (type)
			{
				case LogType.ERROR :
					return "E";

				case LogType.NORMAL:
					return "N";

				case LogType.OPERATION:
					return "O";

				case LogType.PERFORMANCE:
					return "P";

			    default:
			        return "-";
			}
		}

        public virtual Stream getStream(LogType type, string workname, string datekey)
        {
            String FilePath = string.Empty;

            // FX-Sync work gets one file per type per day with no date key, e.g. O_FX-Sync.log in
            // the day folder. Every other work name is also split by date key.
            if (workname == "FX-Sync")
            {
                FilePath = System.IO.Path.Combine(DefaultLogwriter.Settings.Path, string.Format("{0}\\{1}_{2}.log", DateTime.Now.ToString("yyyy-MM-dd"), GetMessageTypeName(type), workname));
            }
            else
            {
                FilePath = Path.Combine(DefaultLogwriter.Settings.Path, string.Format("{0}\\{1}_{2}_{3}.log", DateTime.Now.ToString("yyyy-MM-dd"), GetMessageTypeName(type), datekey, workname));
            }

            FileInfo fileInfo = new FileInfo(FilePath);

            if (fileInfo.Directory.Exists == false)
            {
                fileInfo.Directory.Create();
            }

            Stream stream = null;

            if (File.Exists(FilePath))
            {
                stream = new FileStream(FilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            }
            else
            {
                stream = new FileStream(FilePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);

                // Disposing this writer also closes the stream that created the file, which is why
                // a fresh append stream is opened after the header is written.
                using (StreamWriter writer = new StreamWriter(stream, Encoding.UTF8))
                {
                    writer.Write(FSLogHeader + Environment.NewLine);
                    writer.Flush();
                }
                stream = new FileStream(FilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            }          

            return stream;
        }
		
        /// <summary>
        /// Static counterpart of getStream that always uses the type_datekey_workname file name and
        /// has no FX-Sync case. The caller owns the returned stream and must dispose it.
        /// </summary>
        public static Stream GetStream(LogType type, String workname, String datekey)
        {
            String FilePath = String.Empty;

            FilePath = Path.Combine(DefaultLogwriter.Settings.Path, string.Format("{0}\\{1}_{2}_{3}.log", DateTime.Now.ToString("yyyy-MM-dd"), GetMessageTypeName(type), datekey, workname));

            FileInfo fileInfo = new FileInfo(FilePath);

            if (fileInfo.Directory.Exists == false)
            {
                fileInfo.Directory.Create();
            }

            Stream stream = null;

            if (File.Exists(FilePath))
            {
                stream = new FileStream(FilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            }
            else
            {
                stream = new FileStream(FilePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);

                using (StreamWriter writer = new StreamWriter(stream, Encoding.UTF8))
                {
                    writer.Write(FSLogHeader + Environment.NewLine);
                    writer.Flush();
                } 
                stream = new FileStream(FilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            }          

            return stream;
        }
			
		
	}

    /// <summary>
    /// Holds an open writer for repeated template writes. Set dataStream, LineMessaage and Keys
    /// first, then call init, then call WriteLog as often as needed, then call Close.
    /// </summary>
    public class LoopWriterData
    {
        private StreamWriter sw;

        public Stream dataStream { get; set; }

        private int count;

        public string LineMessaage { get; set; }

        public string[] Keys { get; set; }

        public LoopWriterData() { }

        public void init()
        {
            sw = new StreamWriter(dataStream, Encoding.UTF8);
            // The number of keys, fixed at init, picks the WriteInLoop overload. A count other
            // than three or four makes WriteLog write nothing.
            count = Keys.Count();
        }

        public void WriteLog(String message, String inputArgs)
        {
            if (count == 3) DefaultLogwriter.WriteInLoop(message, Keys, LineMessaage, sw);
            else if (count == 4) DefaultLogwriter.WriteInLoop(message, inputArgs, Keys, LineMessaage, sw);
        }

        public void Close()
        {
            sw.Flush();
            sw.Close();
        }
    }
}
