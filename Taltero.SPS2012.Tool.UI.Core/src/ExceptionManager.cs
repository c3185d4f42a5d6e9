/*
 * Passes exceptions to the shared log manager and returns the same exception, so a caller can log
 * and rethrow in one expression; a lazily created shared instance is also exposed.
 */
using System;
using System.Reflection;

namespace Taltero.SPS2012.Tool.UI.Core {
    public class ExceptionManager {
        // Fields
        private static ExceptionManager m_Instance = null;
        private static object m_DoubleLock = new object();

        // Methods
        public ExceptionManager() {
        }

        public static Exception Publish(MethodBase method, Exception ex) {
            Taltero.FS2012.Common.Log.LogManager.WriteException(method, ex);
            return ex;
        }

        public static Exception Publish(Exception ex) {
            Taltero.FS2012.Common.Log.LogManager.WriteException(ex);
            return ex;
        }

        // Properties
        public static ExceptionManager Instance {
            get {
                if (m_Instance == null) {
                    lock (m_DoubleLock) {
                        // The outer check skips the lock once the instance exists; this inner
                        // check stops a thread that waited on the lock from creating a second
                        // instance.
                        if (m_Instance == null) {
                            m_Instance = new ExceptionManager();
                        }
                    }
                }
                return m_Instance;
            }
        }
    }
}
