/*
 * Extends the common log manager with a delegate type that carries the current log text.
 */
namespace Taltero.SPS2012.Tool.UI.Core {
    public class LogManager : Taltero.FS2012.Common.Log.LogManager {
        // Methods
        public LogManager() {
        }

        // Delegates
        public delegate void AddControlCurrentLog(string currentLog);
    }
}
