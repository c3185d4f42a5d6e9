/*
 * Holds the logging switches and targets. It has one flag each for performance, operation, normal
 * and exception entries, all on by default, plus a directory path that defaults to c:\logs and a
 * separator character that defaults to '-'. The writer and formatter objects start null until they
 * are assigned.
 */
namespace Taltero.FS2012.Common.Log
{   
    public class LogConfigSettings
    {
        private static LogConfigSettings _self = null;

        private char _dirsplitor = '-';

        private bool _performance = true;

        private bool _operator = true;

        private bool _normal = true;

        private bool _exception = true;

        private string _path = @"c:\logs";

        private ILogWriter _logWriter = null;

        private ILogInfomationFormatter _logFormatter = null;

        /// <summary>
        /// Created on the first read and returned on every later read, so a change made through it
        /// is seen by every other reader of Insance.
        /// </summary>
        public static LogConfigSettings Insance
        {
            get
            {
                if (_self == null)
                {
                    _self = new LogConfigSettings();
                }
                return _self;
            }
        }

        /// <summary>
        /// Public, so callers can also build independent settings objects alongside the shared
        /// Insance one.
        /// </summary>
        public LogConfigSettings()
	    {
	        
	    }

        public char DirSplitor
        {
            get
            {
                return _dirsplitor;
            }
            set
            {
                _dirsplitor = value;
            }
        }

        /// <summary>
        /// LogManager reads the four mode flags through its Settings property on each write, to
        /// decide whether an entry of the matching LogType is kept.
        /// </summary>
        public bool PerformanceMode
        {
            get
            {
                return _performance;
            }
            set
            {
                _performance = value;
            }
        }
        /// <summary>
        /// LogManager checks this flag for LogType.OPERATION entries.
        /// </summary>
        public bool OperatiorMode
        {
            get
            {
                return _operator;
            }
            set
            {
                _operator = value;
            }
        }

        public bool NormalMode
        {
            get
            {
                return _normal;
            }
            set
            {
                _normal = value;
            }
        }
        public bool ExceptionMode
        {
            get
            {
                return _exception;
            }
            set
            {
                _exception = value;
            }
        }

        public string Path
        {
            get
            {
                return _path;
            }
            set
            {
                _path = value;
            }
        }
                
        

        public ILogWriter LogWriter
        {
            get
            {
                return _logWriter;
            }
            set
            {
                _logWriter = value;
            }
        }
        public ILogInfomationFormatter LogFormatter
        {
            get
            {
                return _logFormatter;
            }
            set
            {
                _logFormatter = value;
            }
        }


        
    }
}
