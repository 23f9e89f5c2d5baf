namespace com.mivenia.framework.common.logging
{
    /// <summary>
    /// Schreibt Meldungen einer Klasse in die Protokolle des LogManager.
    /// </summary>
    public interface ILog
    {
        void Debug(object message);
        void DebugFormat(string format, params object[] args);
        void Info(object message);
        void InfoFormat(string format, params object[] args);
        void Warn(object message);
        void WarnFormat(string format, params object[] args);
        void Error(object message);
        void ErrorFormat(string format, params object[] args);
    }
}
