/*
 * Stores per-request logging details in the logical call context under fixed string keys: a
 * context Guid, a user ID, a page, three addresses and five free user fields. Because they sit in
 * the logical call context, the values follow a call into the flows it starts, and LogManager
 * reads them when it builds an entry. Every value passes through the indexer, which also records
 * each new name in a separate key list. ContextValues turns the recorded pairs into a key=value&
 * string and back, and Clear frees the recorded slots. The typed properties map a missing value to
 * an empty string or Guid.Empty.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Taltero.FS2012.Common.Log
{    
    /// <summary>
    /// 日志上下文，线程级
    /// </summary>
    public class LogContext
    {
        #region 常量声明

        /// <summary>
        /// 当前线程日志上下文主键
        /// </summary>
        public const string KEY_EXT_LOG_CONTEXTID = "KEY_EXT_LOG_CONTEXTID";

        /// <summary>
        /// 当前线程操作日志用户主键
        /// </summary>
        public const string KEY_EXT_LOG_USERID = "KEY_EXT_LOG_USERID";

        /// <summary>
        /// 当前线程操作日志Web页面主键
        /// </summary>
        public const string KEY_EXT_LOG_WEBPAGE = "KEY_EXT_LOG_WEBPAGE";

        /// <summary>
        /// 当前线程操作日志用户IP主键
        /// </summary>
        public const string KEY_EXT_LOG_USERIP = "KEY_EXT_LOG_USERIP";

        /// <summary>
        /// 当前线程操作日志Web服务器主键
        /// </summary>
        public const string KEY_EXT_LOG_WEBIP = "KEY_EXT_LOG_WEBIP";

        /// <summary>
        /// 当前线程操作日志翻译模块主键
        /// </summary>
        public const string KEY_EXT_LOG_APPIP = "KEY_EXT_LOG_APPIP";

        /// <summary>
        /// 当前线程操作日志自定义用户信息归档主键1
        /// </summary>
        public const string KEY_EXT_LOG_USERINFO1 = "KEY_EXT_LOG_USERINFO1";

        /// <summary>
        /// 当前线程操作日志自定义用户信息归档主键2
        /// </summary>
        public const string KEY_EXT_LOG_USERINFO2 = "KEY_EXT_LOG_USERINFO2";

        /// <summary>
        /// 当前线程操作日志自定义用户信息归档主键3
        /// </summary>
        public const string KEY_EXT_LOG_USERINFO3 = "KEY_EXT_LOG_USERINFO3";

        /// <summary>
        /// 当前线程操作日志自定义用户信息归档主键4
        /// </summary>
        public const string KEY_EXT_LOG_USERINFO4 = "KEY_EXT_LOG_USERINFO4";

        /// <summary>
        /// 当前线程操作日志自定义用户信息归档主键5
        /// </summary>
        public const string KEY_EXT_LOG_USERINFO5 = "KEY_EXT_LOG_USERINFO5";
        #endregion

        /// <summary>
        /// Backing field for Current; the instance carries no data of its own, so sharing it
        /// between call flows shares only its methods.
        /// </summary>
        private static LogContext m_logContext = null;

        /// <summary>
        /// The names set in this logical call flow, kept in the call context beside their values.
        /// The list is replaced, never changed, so a flow started from here keeps its own.
        /// </summary>
        private List<string> Keys
        {
            // When no list has been stored yet, a fresh empty list comes back, so callers never
            // get null; adding to that temporary list would have no lasting effect, which is why
            // the indexer stores a new list instead.
            get { return (System.Runtime.Remoting.Messaging.CallContext.LogicalGetData(KEY_LOG_CONTEXT_KEYS) as List<string>) ?? new List<string>(); }
        }

        /// <summary>
        /// Name of the call-context slot that holds the key list; it is stored directly rather than
        /// through the indexer, so it does not appear among the listed keys.
        /// </summary>
        private const string KEY_LOG_CONTEXT_KEYS = "KEY_LOG_CONTEXT_KEYS";
        
        public string ContextValues
        {
            get
            {
                System.Text.StringBuilder bld = new System.Text.StringBuilder();
                // Emits one "name=value&" pair per recorded name, in the order the names were
                // first set, with the trailing '&' kept; UserID "u1" then WebPage "/a" yields
                // "KEY_EXT_LOG_USERID=u1&KEY_EXT_LOG_WEBPAGE=/a&". A null value prints nothing
                // after '=', and values are not escaped, so the setter splits again at any '&' or
                // '=' inside a value.
                foreach (string key in Keys)
                {
                    bld.AppendFormat("{0}={1}&", key, GetValue(key));
                }
                return bld.ToString();
            }
            set
            {
                // Null or empty input changes nothing; otherwise the parsed pairs are added on top
                // of the values already set, since nothing is cleared first.
                if (!string.IsNullOrEmpty(value))
                {
                    string[] args = value.Split(new char[] { '&' }
                   , StringSplitOptions.RemoveEmptyEntries);

                    foreach (string arg in args)
                    {
                        // Only the first two pieces count: "K=a=b" stores "a" under K, and a piece
                        // with no '=' such as "K" stores an empty string under K.
                        string[] kv = arg.Split(new char[] { '=' });
                        if (kv != null && kv.Length >= 1)
                        {
                            // Because values return as strings, a ContextID restored this way is
                            // not a Guid, and the ContextID getter parses its string form.
                            SetValue(kv[0]
                                , kv.Length >= 2 ? kv[1] : string.Empty);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One shared instance for the whole process. The values and the Keys list that tracks
        /// their names live in the call context, so each logical call flow sees its own.
        /// </summary>
        public static LogContext Current
        {
            get
            {
                if (m_logContext == null)
                {
                    m_logContext = new LogContext();
                }
                return m_logContext;
            }
        }

        #region 公共方法
        /// <summary>
        /// Private, so Current is the only way to get an instance.
        /// </summary>
        private LogContext()
	    {
	        
	    }

        /// <summary>
        /// 清空线程日志附加信息
        /// </summary>
        public virtual void Clear()
        {
            // Only names set through this instance in this call flow are freed. Slots written
            // directly to CallContext are left as they are.
            foreach (string s in Keys)
            {
                System.Runtime.Remoting.Messaging.CallContext.FreeNamedDataSlot(s);
            }
            // The key list is freed after the loop, which has already taken it; freeing it first
            // would leave nothing to loop over. Afterwards Keys reports an empty list and
            // ContextValues returns "".
            System.Runtime.Remoting.Messaging.CallContext.FreeNamedDataSlot(KEY_LOG_CONTEXT_KEYS);
        }

        public virtual object GetValue(string key)
        {
            return this[key];
        }

        /// <summary>
        /// Goes through the indexer, so the name is also added to the key list.
        /// </summary>
        public virtual void SetValue(string key, object val)
        {
            this[key] = val; 
        }

        #endregion

        #region 属性访问器

        /// <summary>
        /// Reads and writes the logical call context directly; reading a name that was never set,
        /// or was cleared, gives null, and any string works as a name, not only the constants
        /// above.
        /// </summary>
        public virtual object this[string key]
        {
            get
            {
                return System.Runtime.Remoting.Messaging.CallContext.LogicalGetData(key);
            }
            set
            {
                // A name is recorded only the first time it is set, so setting it again leaves a
                // single entry; setting it to null still registers it.
                if (!Keys.Contains(key))
                {
                    System.Runtime.Remoting.Messaging.CallContext.LogicalSetData(KEY_LOG_CONTEXT_KEYS, new List<string>(Keys) { key });
                }

                System.Runtime.Remoting.Messaging.CallContext.LogicalSetData(key, value);
            }
        }

        /// <summary>
        /// LogManager writes the string form of this Guid as the parent key of each entry when it
        /// is not Guid.Empty, and an empty key otherwise.
        /// </summary>
        public Guid ContextID
        {
            get
            {
                object data = GetValue(KEY_EXT_LOG_CONTEXTID);

                if (data == null)
                {
                    return Guid.Empty;
                }

                // A stored Guid, or its string form, counts. Null or any other value gives Guid.Empty.
                if (data is Guid)
                {
                    return (Guid)data;
                }

                Guid parsed;
                if (data is string && Guid.TryParse((string)data, out parsed))
                {
                    return parsed;
                }

                return Guid.Empty;
            }
            set
            {
                // Stored as a Guid, so reading it back in the same flow needs no parsing.
                SetValue(KEY_EXT_LOG_CONTEXTID, value);
            }
        }

        public string UserID
        {
            get
            {
                object data = GetValue(KEY_EXT_LOG_USERID);

                // Only a missing value gives string.Empty; a stored value that is not a string,
                // such as the int 5, comes back as null because of the as cast. Every string
                // property below follows the same rule.
                if (data != null)
                {
                    return data as string;
                }         

                return string.Empty;
            }
            set
            {
                SetValue(KEY_EXT_LOG_USERID, value);
            }
        }


        /// <summary>
        /// LogManager passes this unchanged as the page field of each entry.
        /// </summary>
        public string WebPage
        {
            get
            {
                object data = GetValue(KEY_EXT_LOG_WEBPAGE);

                if (data != null)
                {
                    return data as string;
                }

                return string.Empty;
            }
            set
            {
                SetValue(KEY_EXT_LOG_WEBPAGE, value);
            }
        }

        /// <summary>
        /// When this is empty, LogManager substitutes the local machine's IPv4 address.
        /// </summary>
        public string UserIPAddress
        {
            get
            {
                object data =  GetValue(KEY_EXT_LOG_USERIP);

                if (data != null)
                {
                    return data as string;
                }

                return string.Empty;
            }
            set
            {
                SetValue(KEY_EXT_LOG_USERIP, value);
            }
        }

        /// <summary>
        /// LogManager wraps this in brackets, so an empty value is written as "[]".
        /// </summary>
        public string WebIPAddress
        {
            get
            {
                object data = GetValue(KEY_EXT_LOG_WEBIP);

                if (data != null)
                {
                    return data as string;
                }

                return string.Empty;
            }
            set
            {
                SetValue(KEY_EXT_LOG_WEBIP, value);
            }
        }

        public string APPIPAddress
        {
            get
            {
                object data = GetValue(KEY_EXT_LOG_APPIP);

                if (data != null)
                {
                    return data as string;
                }

                return string.Empty;
            }
            set
            {
                SetValue(KEY_EXT_LOG_APPIP, value);
            }
        }

        #region 扩展信息归档字段        
        /// <summary>
        /// LogManager passes the five user fields, in this order, as p1 to p5 of each entry.
        /// </summary>
        public string UserINFO1
        {
            get
            {
                object data = GetValue(KEY_EXT_LOG_USERINFO1);

                if (data != null)
                {
                    return data as string;
                }

                return string.Empty;     
            }
            set
            {
                SetValue(KEY_EXT_LOG_USERINFO1, value);
            }
        }


        public string UserINFO2
        {
            get
            {
                object data = GetValue(KEY_EXT_LOG_USERINFO2);

                if (data != null)
                {
                    return data as string;
                }

                return string.Empty;
            }
            set
            {
                SetValue(KEY_EXT_LOG_USERINFO2, value);
            }
        }

        public string UserINFO3
        {
            get
            {
                object data = GetValue(KEY_EXT_LOG_USERINFO3);

                if (data != null)
                {
                    return data as string;
                }

                return string.Empty;
            }
            set
            {
                SetValue(KEY_EXT_LOG_USERINFO3, value);
            }
        }


        public string UserINFO4
        {
            get
            {
                object data = GetValue(KEY_EXT_LOG_USERINFO4);

                if (data != null)
                {
                    return data as string;
                }

                return string.Empty;
            }
            set
            {
                SetValue(KEY_EXT_LOG_USERINFO4, value);
            }
        }

        public string UserINFO5
        {
            get
            {
                object data = GetValue(KEY_EXT_LOG_USERINFO5);

                if (data != null)
                {
                    return data as string;
                }

                return string.Empty;
            }
            set
            {
                SetValue(KEY_EXT_LOG_USERINFO5, value);
            }
        }
        #endregion

        #endregion
    }

}
