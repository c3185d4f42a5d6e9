/*
 * Collects the details of one log entry and hands them to the configured writer, then to any
 * subscribers of notify. Each public entry point first drops the entry when the flag for its
 * LogType is off. It then gathers the calling method, process name and ID, machine name, local
 * IPv4 address and the LogContext.Current values, and passes them to the 22-argument WriteLog.
 * That method runs InternalWriteLog directly or, when AsyncEvent is set, on a pool thread;
 * InternalWriteLog checks the flag again, writes and notifies. GetWriteLog instead returns a
 * prepared line and stream without writing.
 */
using System;
using System.Security;
using System.Security.Principal;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Runtime.CompilerServices;
using System.Net;
using System.Net.Sockets;


namespace Taltero.FS2012.Common.Log
{
   

    public class LogManager
    {
        /// <summary>
        /// Name of the configuration section that Settings parses into a LogConfigSettings.
        /// </summary>
        private const string LOGMANAGER_SECTIONNAME = "logManagement_2012";

        /// <summary>
        /// Set by the first Settings read whose handler result is a LogConfigSettings, then kept
        /// for the life of the process.
        /// </summary>
        private static LogConfigSettings _settings = null;

        /// <summary>
        /// Each read opens the configuration and copies the section's raw XML, but only a read that
        /// finds _settings null hands it to LogManagerSectionHandler.Create2. Later reads return
        /// that first result, so edits to the file are not picked up while the process runs. The
        /// result is cast with as, so a handler result of another type leaves _settings null and
        /// the next read tries again. The section must exist in one of the two files. The mode
        /// checks read this property on every write, so each entry reopens the configuration.
        /// </summary>
        public static LogConfigSettings Settings
        {
            get
            {
                System.Configuration.ExeConfigurationFileMap map = new System.Configuration.ExeConfigurationFileMap();
                // Reads App.config from the startup folder by name first, and falls back to the
                // running executable's own .exe.config when that file lacks the section.
                map.ExeConfigFilename = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "App.config");

                System.Configuration.Configuration cg = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(
                    map, System.Configuration.ConfigurationUserLevel.None);

                System.Configuration.ConfigurationSection sec = cg.GetSection(LOGMANAGER_SECTIONNAME);
                if (sec == null)
                {
                    cg = System.Configuration.ConfigurationManager.OpenExeConfiguration(
                        System.Configuration.ConfigurationUserLevel.None);
                    sec = cg.GetSection(LOGMANAGER_SECTIONNAME);
                }

                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();

                System.Xml.XmlDocumentFragment docFrag = xmlDoc.CreateDocumentFragment();

                docFrag.InnerXml = sec.SectionInformation.GetRawXml();

                System.Xml.XmlNode nd = xmlDoc.CreateDocumentFragment();
                // Appending a document fragment moves its children, so nd.FirstChild is the first
                // node of the raw XML, normally the section element itself.
                nd.AppendChild(docFrag);

                if (_settings == null)
                {
                    _settings = LogManagerSectionHandler.Create2(null, null, nd.FirstChild) as LogConfigSettings;
                }


                return _settings;
            }
        }        

        /// <summary>
        /// Subscriber list behind notify; InternalWriteLog copies it into a local before use.
        /// </summary>
        private static LogWriteHandller _notifyHandler;

        
        public static event LogWriteHandller notify
        {
            // Adds without a lock: it reads the current list, builds the combined delegate, and
            // swaps it in only if the field still holds what was read. If another thread changed
            // the field meanwhile, it retries with the newer list. Removing uses the same loop
            // with Delegate.Remove.
            add
            {
                LogWriteHandller h1 = LogManager._notifyHandler;
                LogWriteHandller h0;
                do
                {
                    h0 = h1;
                    LogWriteHandller h2 = (LogWriteHandller)Delegate.Combine(h0, value);
                    h1 = Interlocked.CompareExchange<LogWriteHandller>(ref LogManager._notifyHandler, h2, h0);
                }
                while (h1 != h0);

            }
            remove
            {
                LogWriteHandller h1 = LogManager._notifyHandler;
                LogWriteHandller h0;
                do
                {
                    h0 = h1;
                    LogWriteHandller h2 = (LogWriteHandller)Delegate.Remove(h0, value);
                    h1 = Interlocked.CompareExchange<LogWriteHandller>(ref LogManager._notifyHandler, h2, h0);
                }
                while (h1 != h0);
            }
        }



        /// <summary>
        /// 获取方法名 Taltero.Core.LogManager.LogManager()
        /// </summary>
        /// <param name="method"></param>
        /// <returns></returns>
        private static string GetMethodNameFormat(MethodBase method)
        {
            // Gives the reflected type's full name, the method name and "()", so method Bar of
            // App.Foo becomes "App.Foo.Bar()". Parameters are not listed, so overloads print
            // alike. A null method, as GetCallingMethod returns when no frame qualifies, gives an
            // empty string.
            if (method != null)
            {
                StringBuilder stN = new StringBuilder();

                Type _type = method.ReflectedType;

                stN.AppendFormat("{0}.{1}()",
                    _type.FullName,
                     method.Name);

                return stN.ToString();
            }
            return string.Empty;
        }


        /// <summary>
        /// 获取调用类
        /// </summary>
        private static MethodBase GetCallingMethod()
        {
            // Skipping two frames drops this method and the one that called it, so the search
            // starts at that method's caller; code in App.Foo.Bar calling WriteLog(type, message)
            // lands on Bar. From there, frames named WriteLog or InternalWriteLog are passed over,
            // including a caller's own method with either name. So are frames whose type's full
            // name begins with "System." or "Microsoft". The first other frame wins, and null
            // comes back if none remains.
            StackTrace st = new StackTrace(2, true);
            StackFrame[] frames = st.GetFrames();
            MethodBase method = null;
            for (int i = 0; i <= (frames.Length - 1); i++)
            {
                Type type = null;
                method = frames[i].GetMethod();
                if ((method.Name != "WriteLog") && (method.Name != "InternalWriteLog"))
                {
                    if (method != null)
                    {
                        type = method.ReflectedType;
                    }
                    if ((type != null) && (!type.FullName.StartsWith("System.") && !type.FullName.StartsWith("Microsoft")))
                    {
                        return method;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Cached local IPv4 address; it stays empty until a lookup finds one.
        /// </summary>
        private static string m_localAddress = string.Empty;


        private static string LocalNetworkAddress
        {
            get
            {
                // The first IPv4 entry from a DNS lookup of the machine name is kept for later
                // calls. If the lookup returns only IPv6 addresses, the value stays empty and the
                // lookup is repeated on the next call.
                if (string.IsNullOrEmpty(m_localAddress))
                {
                    System.Net.IPHostEntry ip = System.Net.Dns.GetHostEntry(System.Environment.MachineName);
                    foreach (IPAddress ipadd in ip.AddressList)
                    {
                        if (ipadd.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            m_localAddress = ipadd.ToString();
                            break;
                        }
                    }
                }
                return m_localAddress;
            }
        }

        /// <summary>
        /// When true, the 22-argument WriteLog starts InternalWriteLog on a thread-pool thread and
        /// returns at once. Every field has already been gathered on the calling thread, so the
        /// LogContext values written are the caller's. Defaults to false.
        /// </summary>
        public static bool AsyncEvent
        {
            get;
            set;
        }

        public static void WriteLog(LogType type, string message)
        {
            // Same as the MethodBase overload, with the method found on the stack above this call.
            WriteLog(type, GetCallingMethod(), message);
        }


        public static void WriteLog(LogType type, string message,string InputArgs)
        {
            WriteLog(type, GetCallingMethod(), message,InputArgs);
        }


        /// <summary>
        /// Prepares one entry without writing it. It returns null when the type's mode is off.
        /// Otherwise it returns a LoopWriterData holding the stream from DefaultLogwriter.GetStream
        /// for type, workName and dateKey, the formatted line, and the tokens passed to the
        /// formatter. It does not call InternalWriteLog, so notify subscribers are not told of it.
        /// The caller is found on the stack relative to this method.
        /// </summary>
        public static LoopWriterData GetWriteLog(LogType type, string workName, string dateKey)
        {
            LoopWriterData data = new LoopWriterData();

            //首先判断是否启用日志的应用模块
            switch (type)
            {
                case LogType.PERFORMANCE:
                    {
                        if (!Settings.PerformanceMode)
                        {
                            return null;
                        }
                    }
                    break;
                case LogType.NORMAL:
                    {
                        if (!Settings.NormalMode)
                        {
                            return null;
                        }
                    }
                    break;
                case LogType.OPERATION:
                    {
                        if (!Settings.OperatiorMode)
                        {
                            return null;
                        }
                    }
                    break;
                case LogType.ERROR:
                    {
                        if (!Settings.ExceptionMode)
                        {
                            return null;
                        }
                    }
                    break;
                default:
                    break;
            }

            // Each token is a letter A to D plus the current tick count; ticks of
            // 638000000000000000 give "B638000000000000000" as the start token. The letter keeps
            // the tokens apart even when two clock reads return the same ticks. They go in as the
            // message, start, end and input-argument fields, and are returned in Keys in the order
            // A, B, C, D.
            string strGuidkey = "A" + DateTime.Now.Ticks.ToString();
            string webserverIPLocal = LocalNetworkAddress;
            string strGuidParentKey = string.Empty;
            string clientUserID = LogContext.Current.UserID;

            string clientIPAddress = LogContext.Current.UserIPAddress;

            string methodNameN = GetMethodNameFormat(GetCallingMethod());
            string strStartTimeKey = "B" + DateTime.Now.Ticks.ToString();
            string strEndTimeKey = "C" + DateTime.Now.Ticks.ToString();
            string strDuration = string.Empty;
            string errorMsg = string.Empty;
            Process pro = Process.GetCurrentProcess();
            string appIP = System.Environment.MachineName;
            string psName = pro.ProcessName;
            int psID = pro.Id;
            DateTime dtStart = DateTime.Now;
            DateTime dtEnd = DateTime.Now;
            // Start and end are read back to back, so the span is normally 0 ms; the same holds in
            // the WriteLog and WriteException overloads below.
            TimeSpan ts = new TimeSpan(dtEnd.Ticks - dtStart.Ticks);
            int durationIntValue = (int)ts.TotalMilliseconds;


            if (string.IsNullOrEmpty(strStartTimeKey))
            {
                strStartTimeKey = dtStart.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            if (string.IsNullOrEmpty(strEndTimeKey))
            {
                strEndTimeKey = dtEnd.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            if (string.IsNullOrEmpty(strDuration))
            {
                strDuration = durationIntValue.ToString();
            }
            // With no client address in the context, the server's own IPv4 address is used; with
            // no user ID, the account name the process runs under is used.
            if (string.IsNullOrEmpty(clientIPAddress))
            {
                clientIPAddress = LocalNetworkAddress;
            }
            if (string.IsNullOrEmpty(clientUserID))
            {
                clientUserID = System.Environment.UserName;
            }
            if (string.IsNullOrEmpty(strGuidParentKey))
            {
                // A set ContextID becomes the parent key in its hyphenated string form; Guid.Empty
                // leaves the parent key empty.
                if (LogContext.Current.ContextID != Guid.Empty)
                {
                    strGuidParentKey = LogContext.Current.ContextID.ToString();
                }
                else
                {
                    strGuidParentKey = string.Empty;
                }
            }

            data.dataStream = DefaultLogwriter.GetStream(type, workName, dateKey);

            string originUrlKeyN = "D" + DateTime.Now.Ticks.ToString();
            // A new DefaultLogFormatter is used here, not Settings.LogFormatter. Its arguments
            // follow the field order of the 22-argument WriteLog, and each address is wrapped in
            // brackets, so an empty WebIPAddress becomes "[]".
            string lineMessage = new DefaultLogFormatter().Format(type
                , string.Format("[{0}]", LogContext.Current.WebIPAddress)
                  , LogContext.Current.WebPage
                  , string.Format("[{0}]", webserverIPLocal)
                  , appIP
                  , psName
                  , psID
                  , string.Format("[{0}]", clientIPAddress)
                  , clientUserID
                  , methodNameN
                  , originUrlKeyN
                  , strGuidParentKey
                  , strStartTimeKey
                  , strEndTimeKey
                  , strDuration
                  , strGuidkey
                  , LogContext.Current.UserINFO1
                  , LogContext.Current.UserINFO2
                  , LogContext.Current.UserINFO3
                  , LogContext.Current.UserINFO4
                  , LogContext.Current.UserINFO5
                  , errorMsg
                );

            data.LineMessaage = lineMessage;
            if (string.IsNullOrEmpty(originUrlKeyN))
            {
                data.Keys = new string[]{
                    strGuidkey , strStartTimeKey , strEndTimeKey
                };
            }
            else
            {
                data.Keys = new string[]{
                    strGuidkey, strStartTimeKey , strEndTimeKey , originUrlKeyN
                };
            }

            return data;
        }


        /// <summary>
        /// Writes an entry for the given method, with message in the message field and empty input
        /// arguments. Start and end are both the current time. User and addresses come from
        /// LogContext.Current, with the same fallbacks as in GetWriteLog.
        /// </summary>
        public static void WriteLog(LogType type, MethodBase method, string message)
        {
            //首先判断是否启用日志的应用模块
            switch (type)
            {
                case LogType.PERFORMANCE:
                    {
                        if (!Settings.PerformanceMode)
                        {
                            return;
                        }
                    }
                    break;
                case LogType.NORMAL:
                    {
                        if (!Settings.NormalMode)
                        {
                            return;
                        }
                    }
                    break;
                case LogType.OPERATION:
                    {
                        if (!Settings.OperatiorMode)
                        {
                            return;
                        }
                    }
                    break;
                case LogType.ERROR:
                    {
                        if (!Settings.ExceptionMode)
                        {
                            return;
                        }
                    }
                    break;
                default:
                    break;
            }

            StringBuilder sbAllInputArgs = new StringBuilder();

            string strGuidkey = string.Empty;
            string webserverIPLocal = LocalNetworkAddress;
            string strGuidParentKey = string.Empty;
            string clientUserID = LogContext.Current.UserID;

            string clientIPAddress = LogContext.Current.UserIPAddress;

            string methodNameN = GetMethodNameFormat(method);
            string strStartTimeKey = string.Empty;
            string strEndTimeKey = string.Empty;
            string strDuration = string.Empty;
            string errorMsg = string.Empty;
            Process pro = Process.GetCurrentProcess();
            string appIP = System.Environment.MachineName;
            string psName = pro.ProcessName;
            int psID = pro.Id;
            // As in GetWriteLog, both times are read back to back, so the duration written is
            // normally "0".
            DateTime dtStart = DateTime.Now;
            DateTime dtEnd = DateTime.Now;
            TimeSpan ts = new TimeSpan(dtEnd.Ticks - dtStart.Ticks);
            int durationIntValue = (int)ts.TotalMilliseconds;

            // Both timestamps use "yyyy-MM-dd HH:mm:ss.fff", so a time of 14:05:09 and 42 ms ends
            // in "14:05:09.042".
            if (string.IsNullOrEmpty(strStartTimeKey))
            {
                strStartTimeKey = dtStart.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            if (string.IsNullOrEmpty(strEndTimeKey))
            {
                strEndTimeKey = dtEnd.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            if (string.IsNullOrEmpty(strDuration))
            {
                strDuration = durationIntValue.ToString();
            }
            if (string.IsNullOrEmpty(clientIPAddress))
            {
                clientIPAddress = LocalNetworkAddress;
            }
            if (string.IsNullOrEmpty(clientUserID))
            {
                clientUserID = System.Environment.UserName;
            }
            if (string.IsNullOrEmpty(strGuidParentKey))
            {
                if (LogContext.Current.ContextID != Guid.Empty)
                {
                    strGuidParentKey = LogContext.Current.ContextID.ToString();
                }
                else
                {
                    strGuidParentKey = string.Empty;
                }
            }

            string inputArgsN = sbAllInputArgs.ToString();
            strGuidkey = message;

            // Field order for the full WriteLog: the bracketed WebIPAddress as webserverIP, the
            // page as webUrl, the bracketed local address as appIP, and the machine name as
            // appName. Then come the process, the bracketed client address, the user, the method
            // name as serviceID, the input arguments, the parent key, the times, the duration, the
            // message, the five user fields, and the error text, which is empty here.
            WriteLog(type
                , string.Format("[{0}]", LogContext.Current.WebIPAddress)
                , LogContext.Current.WebPage
                , string.Format("[{0}]", webserverIPLocal)
                , appIP
                , psName
                , psID
                , string.Format("[{0}]", clientIPAddress)
                , clientUserID
                , methodNameN
                , inputArgsN
                , strGuidParentKey
                , strStartTimeKey
                , strEndTimeKey
                , strDuration
                , strGuidkey
                , LogContext.Current.UserINFO1
                , LogContext.Current.UserINFO2
                , LogContext.Current.UserINFO3
                , LogContext.Current.UserINFO4
                , LogContext.Current.UserINFO5
                , errorMsg
                );
        }

        

        /// <summary>
        /// Same as the three-argument overload, except args is written as the input arguments, with
        /// null turned into an empty string.
        /// </summary>
        public static void WriteLog(LogType type, MethodBase method, string message,string args)
        {
            //首先判断是否启用日志的应用模块
            switch (type)
            {
                case LogType.PERFORMANCE:
                    {
                        if (!Settings.PerformanceMode)
                        {
                            return;
                        }
                    }
                    break;
                case LogType.NORMAL:
                    {
                        if (!Settings.NormalMode)
                        {
                            return;
                        }
                    }
                    break;
                case LogType.OPERATION:
                    {
                        if (!Settings.OperatiorMode)
                        {
                            return;
                        }
                    }
                    break;
                case LogType.ERROR:
                    {
                        if (!Settings.ExceptionMode)
                        {
                            return;
                        }
                    }
                    break;
                default:
                    break;
            }

            string inputArgs = args;
            if (string.IsNullOrEmpty(inputArgs))
            {
                inputArgs = string.Empty;
            }

            string strGuidkey = string.Empty;
            string webserverIPLocal = LocalNetworkAddress;
            string strGuidParentKey = string.Empty;
            string clientUserID = LogContext.Current.UserID;

            string clientIPAddress = LogContext.Current.UserIPAddress;

            string methodNameN = GetMethodNameFormat(method);
            string strStartTimeKey = string.Empty;
            string strEndTimeKey = string.Empty;
            string strDuration = string.Empty;
            string errorMsg = string.Empty;
            Process pro = Process.GetCurrentProcess();
            string appIP = System.Environment.MachineName;
            string psName = pro.ProcessName;
            int psID = pro.Id;
            DateTime dtStart = DateTime.Now;
            DateTime dtEnd = DateTime.Now;
            TimeSpan ts = new TimeSpan(dtEnd.Ticks - dtStart.Ticks);
            int durationIntValue = (int)ts.TotalMilliseconds;

            if (string.IsNullOrEmpty(strStartTimeKey))
            {
                strStartTimeKey = dtStart.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            if (string.IsNullOrEmpty(strEndTimeKey))
            {
                strEndTimeKey = dtEnd.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            if (string.IsNullOrEmpty(strDuration))
            {
                strDuration = durationIntValue.ToString();
            }
            if (string.IsNullOrEmpty(clientIPAddress))
            {
                clientIPAddress = LocalNetworkAddress;
            }
            if (string.IsNullOrEmpty(clientUserID))
            {
                clientUserID = System.Environment.UserName;
            }
            if (string.IsNullOrEmpty(strGuidParentKey))
            {
                if (LogContext.Current.ContextID != Guid.Empty)
                {
                    strGuidParentKey = LogContext.Current.ContextID.ToString();
                }
                else
                {
                    strGuidParentKey = string.Empty;
                }
            }

            strGuidkey = message;

            //调用普通记录日志方法

            WriteLog(type
                , string.Format("[{0}]", LogContext.Current.WebIPAddress)
                , LogContext.Current.WebPage
                , string.Format("[{0}]", webserverIPLocal)
                , appIP
                , psName
                , psID
                , string.Format("[{0}]", clientIPAddress)
                , clientUserID
                , methodNameN
                , inputArgs
                , strGuidParentKey
                , strStartTimeKey
                , strEndTimeKey
                , strDuration
                , strGuidkey
                , LogContext.Current.UserINFO1
                , LogContext.Current.UserINFO2
                , LogContext.Current.UserINFO3
                , LogContext.Current.UserINFO4
                , LogContext.Current.UserINFO5
                , errorMsg
                );
        }

        /// <summary>
        /// Records ex against the method that called this one.
        /// </summary>
        public static void WriteException(Exception ex)
        {
            WriteException(GetCallingMethod(), ex);
        }

        /// <summary>
        /// Writes an ERROR entry when ExceptionMode is on. The text from
        /// Settings.LogFormatter.Format(ex) goes into the error field and ex.Message into the
        /// message, so LogFormatter must be assigned and ex must not be null.
        /// </summary>
        public static void WriteException(MethodBase method, Exception ex)
        {
            //首先判断是否启用日志的应用模块
            if (!Settings.ExceptionMode)
            {
                return;
            }

            StringBuilder sbAllInputArgs = new StringBuilder();

            string strGuidkey = string.Empty;
            string webserverIPLocal = LocalNetworkAddress;
            string strGuidParentKey = string.Empty;
            string clientUserID = LogContext.Current.UserID;

            string clientIPAddress = LogContext.Current.UserIPAddress;

            string methodNameN = GetMethodNameFormat(method);
            string strStartTimeKey = string.Empty;
            string strEndTimeKey = string.Empty;
            string strDuration = string.Empty;
            string errorMsg = string.Empty;
            Process pro = Process.GetCurrentProcess();
            string appIP = System.Environment.MachineName;
            string psName = pro.ProcessName;
            int psID = pro.Id;
            DateTime dtStart = DateTime.Now;
            DateTime dtEnd = DateTime.Now;
            TimeSpan ts = new TimeSpan(dtEnd.Ticks - dtStart.Ticks);
            int durationIntValue = (int)ts.TotalMilliseconds;

            errorMsg = Settings.LogFormatter.Format(ex);

            strGuidkey = ex.Message;

            // The input arguments are always "WorkName=" followed by a fixed name, whatever the
            // exception.
            sbAllInputArgs.Append(string.Concat("WorkName=", "FX-Sync"));


            if (string.IsNullOrEmpty(strStartTimeKey))
            {
                strStartTimeKey = dtStart.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            if (string.IsNullOrEmpty(strEndTimeKey))
            {
                strEndTimeKey = dtEnd.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            if (string.IsNullOrEmpty(strDuration))
            {
                strDuration = durationIntValue.ToString();
            }
            if (string.IsNullOrEmpty(clientIPAddress))
            {
                clientIPAddress = LocalNetworkAddress;
            }
            // Here an empty user ID stays empty rather than becoming the process account name as
            // in WriteLog; both WritePerformance overloads do the same.
            if (string.IsNullOrEmpty(clientUserID))
            {
                clientUserID = string.Empty;
            }
            if (string.IsNullOrEmpty(strGuidParentKey))
            {
                if (LogContext.Current.ContextID != Guid.Empty)
                {
                    strGuidParentKey = LogContext.Current.ContextID.ToString();
                }
                else
                {
                    strGuidParentKey = string.Empty;
                }
            }

           
            // The type is fixed to ERROR, so the full WriteLog and InternalWriteLog check
            // ExceptionMode again.
            WriteLog(LogType.ERROR, string.Format("[{0}]", LogContext.Current.WebIPAddress)
                , LogContext.Current.WebPage
                , string.Format("[{0}]", webserverIPLocal)
                , appIP
                , psName
                , psID
                , string.Format("[{0}]", clientIPAddress), clientUserID
                , methodNameN
                , sbAllInputArgs.ToString()
                , strGuidParentKey
                , strStartTimeKey
                , strEndTimeKey
                , strDuration
                , strGuidkey
                , LogContext.Current.UserINFO1
                , LogContext.Current.UserINFO2
                , LogContext.Current.UserINFO3
                , LogContext.Current.UserINFO4
                , LogContext.Current.UserINFO5
                , errorMsg);
        }

        /// <summary>
        /// Times and duration are taken as given, and the calling method is found on the stack.
        /// </summary>
        public static void WritePerformance(string tag, DateTime dtStart, DateTime dtEnd, int duration)
        {
            WritePerformance(GetCallingMethod(), tag,dtStart,dtEnd,duration);
        }

        public static void WritePerformance(string tag        
           , string args
           , DateTime dtStart
           , DateTime dtEnd
           , int duration)
        {
            WritePerformance(GetCallingMethod(), tag, args, dtStart, dtEnd, duration);
        }

        /// <summary>
        /// Writes a PERFORMANCE entry with tag as the message and the caller's own start, end and
        /// duration, and with empty input arguments. The duration is written as given, not derived
        /// from the two times, so 1500 gives "1500" even if the times are one second apart.
        /// </summary>
        public static void WritePerformance(MethodBase method,string tag
        , DateTime dtStart
        , DateTime dtEnd
        , int duration)
        {
            //首先判断是否开启性能日志
            if (!Settings.PerformanceMode)
            {
                return;
            }

            StringBuilder sbAllInputArgs = new StringBuilder();

            string strGuidkey = tag;
            string webserverIP = LocalNetworkAddress;
            string strGuidParentKey = string.Empty;
            string clientUserID = LogContext.Current.UserID;

            string clientIPAddress = LogContext.Current.UserIPAddress;

            string methodNameN = GetMethodNameFormat(method);
            string strStartTimeKey = string.Empty;
            string strEndTimeKey = string.Empty;
            string strDuration = string.Empty;
            string errorMsg = string.Empty;
            Process pro = Process.GetCurrentProcess();
            string appIP = System.Environment.MachineName;
            string psName = pro.ProcessName;
            int psID = pro.Id;

            if (string.IsNullOrEmpty(strStartTimeKey))
            {
                strStartTimeKey = dtStart.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            if (string.IsNullOrEmpty(strEndTimeKey))
            {
                strEndTimeKey = dtEnd.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            if (string.IsNullOrEmpty(strDuration))
            {
                strDuration = duration.ToString();
            }
            if (string.IsNullOrEmpty(clientIPAddress))
            {
                clientIPAddress = LocalNetworkAddress;
            }
            if (string.IsNullOrEmpty(clientUserID))
            {
                clientUserID = string.Empty;
            }
            if (string.IsNullOrEmpty(strGuidParentKey))
            {
                if (LogContext.Current.ContextID != Guid.Empty)
                {
                    strGuidParentKey = LogContext.Current.ContextID.ToString();
                }
                else
                {
                    strGuidParentKey = string.Empty;
                }
            }

            WriteLog(LogType.PERFORMANCE, string.Format("[{0}]", LogContext.Current.WebIPAddress)
                , LogContext.Current.WebPage
                , string.Format("[{0}]", webserverIP)
                , appIP
                , psName, 
                psID,
                string.Format("[{0}]", clientIPAddress)
                , clientUserID
                , methodNameN
                , sbAllInputArgs.ToString()
                , strGuidParentKey
                , strStartTimeKey, strEndTimeKey, strDuration, strGuidkey
              , LogContext.Current.UserINFO1
                , LogContext.Current.UserINFO2
                , LogContext.Current.UserINFO3
                , LogContext.Current.UserINFO4
                , LogContext.Current.UserINFO5
              , errorMsg);
        }

        /// <summary>
        /// Same as the overload without args, except args is written as the input arguments, with
        /// null turned into "".
        /// </summary>
        public static void WritePerformance(MethodBase method
            , string tag
            , string args
            , DateTime dtStart
            , DateTime dtEnd
            , int duration)
        {
            //首首判断是否开启性能日志
            if (!Settings.PerformanceMode)
            {
                return;
            }

            if (string.IsNullOrEmpty(args))
            {
                args = string.Empty;
            }
            string inputArgs = args;
            string strGuidkey = tag;
            string webserverIP = LocalNetworkAddress;
            string strGuidParentKey = string.Empty;
            string clientUserID = LogContext.Current.UserID;

            string clientIPAddress = LogContext.Current.UserIPAddress;

            string methodNameN = GetMethodNameFormat(method);
            string strStartTimeKey = string.Empty;
            string strEndTimeKey = string.Empty;
            string strDuration = string.Empty;
            string errorMsg = string.Empty;
            Process pro = Process.GetCurrentProcess();
            string appIP = System.Environment.MachineName;
            string psName = pro.ProcessName;
            int psID = pro.Id;

            if (string.IsNullOrEmpty(strStartTimeKey))
            {
                strStartTimeKey = dtStart.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            if (string.IsNullOrEmpty(strEndTimeKey))
            {
                strEndTimeKey = dtEnd.ToString("yyyy-MM-dd HH:mm:ss.fff");
            }
            if (string.IsNullOrEmpty(strDuration))
            {
                strDuration = duration.ToString();
            }
            if (string.IsNullOrEmpty(clientIPAddress))
            {
                clientIPAddress = LocalNetworkAddress;
            }
            if (string.IsNullOrEmpty(clientUserID))
            {
                clientUserID = string.Empty;
            }
            if (string.IsNullOrEmpty(strGuidParentKey))
            {
                if (LogContext.Current.ContextID != Guid.Empty)
                {
                    strGuidParentKey = LogContext.Current.ContextID.ToString();
                }
                else
                {
                    strGuidParentKey = string.Empty;
                }
            }

            WriteLog(LogType.PERFORMANCE, string.Format("[{0}]", LogContext.Current.WebIPAddress)
                , LogContext.Current.WebPage
                , string.Format("[{0}]", webserverIP)
                , appIP
                , psName, 
                psID,
                string.Format("[{0}]", clientIPAddress)
                , clientUserID
                , methodNameN
                , inputArgs
                , strGuidParentKey
                , strStartTimeKey, strEndTimeKey, strDuration, strGuidkey
              , LogContext.Current.UserINFO1
                , LogContext.Current.UserINFO2
                , LogContext.Current.UserINFO3
                , LogContext.Current.UserINFO4
                , LogContext.Current.UserINFO5
              , errorMsg);
        }


        /// <summary>
        /// Completion callback for the background write started when AsyncEvent is true;
        /// InternalWriteLog catches its own exceptions.
        /// </summary>
        private static void EndWriteLog(IAsyncResult r)
        {

        }

        /// <summary>
        /// 增强超类方法，采用写入完整字段方式，并且通知外部监听
        /// </summary>
        /// <param name="webserverIP">Web服务器IP地址</param>
        /// <param name="webUrl">Web页面导航</param>
        /// <param name="appIP">输出IP</param>
        /// <param name="appName">翻译模块名</param>
        /// <param name="psName">进程名</param>
        /// <param name="psID">进程ID</param>
        /// <param name="clientIP">访问用户IP地址</param>
        /// <param name="userID">访问用户ID</param>
        /// <param name="serviceID">服务方法ID</param>
        /// <param name="inputArgs">输入参数</param>
        /// <param name="contextGUID">Web全局上下文键</param>
        /// <param name="strStartTime">开始时间</param>
        /// <param name="strEndTime">结束时间</param>
        /// <param name="strDuration">耗时间</param>
        /// <param name="p1">用户信息字段1</param>
        /// <param name="p2">用户信息字段2</param>
        /// <param name="p3">用户信息字段3</param>
        /// <param name="p4">用户信息字段4</param>
        /// <param name="p5">用户信息字段5</param>
        public static void WriteLog(LogType type
            , string webserverIP, string webUrl, string appIP, string appName
            , string psName, int psID, string clientIP, string userID
            , string serviceID, string inputArgs, string contextGUID, string strStartTime
            , string strEndTime,string strDuration, string message
            , string p1, string p2, string p3, string p4, string p5, string errorMessage)
        {
            //首先判断是否启用日志的应用模块
            switch (type)
            {
                case LogType.PERFORMANCE:
                    {
                        if (!Settings.PerformanceMode)
                        {
                            return;
                        }
                    }
                    break;
                case LogType.NORMAL:
                    {
                        if (!Settings.NormalMode)
                        {
                            return;
                        }
                    }
                    break;
                case LogType.OPERATION:
                    {
                        if (!Settings.OperatiorMode)
                        {
                            return;
                        }
                    }
                    break;
                case LogType.ERROR:
                    {
                        if (!Settings.ExceptionMode)
                        {
                            return;
                        }
                    }
                    break;
                // Any LogType other than these four passes this check but is dropped later by
                // InternalWriteLog, whose enabled flag stays false.
                default:
                    break;
            }

            // InternalWriteLog is called through a delegate so the same call can run inline or
            // through BeginInvoke. With AsyncEvent true, the caller neither waits for the writer
            // nor learns when it finishes.
            LogWriteHandller method = new LogWriteHandller(InternalWriteLog);

            if (AsyncEvent)
            {
                method.BeginInvoke(type, webserverIP, webUrl, appIP, appName
               , psName, psID, clientIP, userID, serviceID, inputArgs, contextGUID, strStartTime, strEndTime, strDuration, message, p1, p2, p3, p4, p5, errorMessage
               , new AsyncCallback(EndWriteLog), null);
            }
            else
            {
                method.Invoke(type, webserverIP, webUrl, appIP, appName, psName, psID, clientIP, userID,
                    serviceID, inputArgs, contextGUID, strStartTime, strEndTime,strDuration 
                    ,message, p1, p2, p3, p4, p5, errorMessage);
            }
        }

        private static void InternalWriteLog(LogType type, string webserverIP, string webUrl, string appIP, string appName, string psName, int psID, string clientIP, string userID, string serviceID, string inputArgs, string contextGUID, string strStartTime, string strEndTime, string strDuration, string message, string p1, string p2, string p3, string p4, string p5, string errorMessage)
        {
            // The mode flag is checked again at write time, which also covers background writes
            // started before a flag changed. The entry goes to the writer, and then each notify
            // subscriber is started on its own with BeginInvoke, so this method does not wait for
            // any of them. Any exception raised inside, including one from the writer, is caught
            // and discarded. When that happens, the notifications for the entry are skipped.
            try
            {
                //首先判断是否启用日志的应用模块
                bool bEnabledMode = false;
                switch (type)
                {
                    case LogType.OPERATION:
                        {
                            if (Settings.OperatiorMode)
                            {
                                bEnabledMode = true;
                            }
                        }
                        break;
                    case LogType.NORMAL:
                        {
                            if (Settings.NormalMode)
                            {
                                bEnabledMode = true;
                            }
                        }
                        break;
                    case LogType.PERFORMANCE:
                        {
                            if (Settings.PerformanceMode)
                            {
                                bEnabledMode = true;
                            }
                        }
                        break;
                    case LogType.ERROR:
                        {
                            if (Settings.ExceptionMode)
                            {
                                bEnabledMode = true;
                            }
                        }
                        break;
                    // Unknown types leave bEnabledMode false, so nothing is written and no
                    // subscriber is notified.
                    default:
                        break;
                }


                if (bEnabledMode)
                {
                    // The writer comes from DefaultLogwriter.Settings, while the mode flags above
                    // come from this class's Settings.
                    DefaultLogwriter.Settings.LogWriter.Write(type, webserverIP, webUrl, appIP, appName, psName, psID, clientIP, userID,
                        serviceID, inputArgs, contextGUID, strStartTime, strEndTime, strDuration
                        , message, p1, p2, p3, p4, p5, errorMessage);

                    // The field is read once, so subscribers added or removed during the loop do
                    // not affect this entry.
                    LogWriteHandller handlers = _notifyHandler;
                    if (handlers != null)
                    {
                        // The list is split into single delegates because BeginInvoke accepts only
                        // a delegate with one target.
                        foreach (LogWriteHandller handler in handlers.GetInvocationList())
                        {
                            handler.BeginInvoke(type, webserverIP, webUrl, appIP, appName, psName, psID, clientIP, userID,
                                serviceID, inputArgs, contextGUID, strStartTime, strEndTime, strDuration
                                , message, p1, p2, p3, p4, p5, errorMessage, null, null);
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        

    }        


}
