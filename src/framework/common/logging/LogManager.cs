/*
 * Routes messages from per-type loggers into four level files under a per-user folder and counts
 * Info, Warn and Error entries. GetLogger hands out an ILog whose calls all end in Write, which
 * filters by name prefix and level, appends one line under a shared lock and raises HealthChanged.
 * ConfigureLogger and the settings file set the filter and trace flag, and GetTracer wraps a
 * method in Debug entry and exit lines.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;

namespace com.mivenia.framework.common.logging
{
    /// <summary>
    /// Verwaltet die Protokolle (Debug, Info, Warnung, Fehler) in LoggerPath.
    /// </summary>
    public static class LogManager
    {
        /// <summary>
        /// Carries the new trace flag and whether any warnings or errors have been counted so far.
        /// </summary>
        public delegate void TraceEnabledChangedHandler(bool isTraceEnabled, bool isTraceWarning, bool isTraceError);
        public delegate void HealthChangedHandler(int countInfos, int countWarnings, int countErrors);

        public static event TraceEnabledChangedHandler TraceEnabledChanged;
        public static event HealthChangedHandler HealthChanged;

        /// <summary>
        /// Write compares levels with &lt;, so Debug must stay first and Error last for the filter
        /// to work.
        /// </summary>
        private enum Level
        {
            Debug,
            Info,
            Warn,
            Error
        }

        private const string SettingsFileName = "soltaLioLog.settings";
        private static readonly object Lock = new object();
        /// <summary>
        /// A Tracer with no logger writes nothing; GetTracer returns this one instance while
        /// tracing is off, so callers can still dispose it without a stack walk.
        /// </summary>
        private static readonly IDisposable NoTracer = new Tracer(null, null);
        /// <summary>
        /// Loggers whose name starts with this prefix are filtered at _configuredLevel, and all
        /// others at Info.
        /// </summary>
        private static string _configuredPrefix = string.Empty;
        private static Level _configuredLevel = Level.Info;
        private static bool _isTraceEnabled;
        /// <summary>
        /// Lines written per level since start or the matching Clear call; Debug lines are never
        /// counted.
        /// </summary>
        private static int _countInfos;
        private static int _countWarnings;
        private static int _countErrors;

        public static string LoggerPath
        {
            get
            {
                // The folder is created on every access, so callers may write into it at once.
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Path.Combine("mivenia", "soltaLio"));
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static string DebugFile
        {
            get { return Path.Combine(LoggerPath, "soltaLioDebug.log"); }
        }

        public static string InfoFile
        {
            get { return Path.Combine(LoggerPath, "soltaLioInfo.log"); }
        }

        public static string WarningFile
        {
            get { return Path.Combine(LoggerPath, "soltaLioWarning.log"); }
        }

        public static string ErrorFile
        {
            get { return Path.Combine(LoggerPath, "soltaLioError.log"); }
        }

        public static int CountInfos
        {
            get { return _countInfos; }
        }

        public static int CountWarnings
        {
            get { return _countWarnings; }
        }

        public static int CountErrors
        {
            get { return _countErrors; }
        }

        public static bool HasDebug
        {
            // True only when the debug file exists and holds at least one byte.
            get { return File.Exists(DebugFile) && new FileInfo(DebugFile).Length > 0; }
        }

        public static bool IsTraceEnabled
        {
            get { return _isTraceEnabled; }
            // Fires on every assignment, even if the value is unchanged.
            set
            {
                _isTraceEnabled = value;
                var handler = TraceEnabledChanged;
                if (handler != null)
                {
                    handler(_isTraceEnabled, _countWarnings > 0, _countErrors > 0);
                }
            }
        }

        public static ILog GetLogger(Type type)
        {
            // The type's full name is the logger name that Write matches against the configured
            // prefix.
            return new Log(type.FullName);
        }

        /// <summary>
        /// Protokolliert bei eingeschaltetem Tracing Eintritt und Austritt der aufrufenden Methode.
        /// </summary>
        public static IDisposable GetTracer(ILog logger)
        {
            if (!_isTraceEnabled)
            {
                return NoTracer;
            }
            // Frame 1 is the caller of GetTracer, which names the tracer; entry and exit lines go
            // through logger.Debug and so appear only if Debug passes that logger's filter.
            var method = new StackFrame(1).GetMethod();
            return new Tracer(logger, method == null ? "?" : method.DeclaringType + "." + method.Name);
        }

        public static void ConfigureLogger(string prefix, string level)
        {
            _configuredPrefix = prefix ?? string.Empty;
            // Case is ignored and null is treated like an unknown level; anything but DEBUG, WARN
            // or ERROR gives Info, so "warn" gives Warn and "verbose" gives Info.
            switch ((level ?? string.Empty).ToUpperInvariant())
            {
                case "DEBUG":
                    _configuredLevel = Level.Debug;
                    break;
                case "WARN":
                    _configuredLevel = Level.Warn;
                    break;
                case "ERROR":
                    _configuredLevel = Level.Error;
                    break;
                default:
                    _configuredLevel = Level.Info;
                    break;
            }
        }

        public static void ReadLogSettings()
        {
            var fileName = Path.Combine(LoggerPath, SettingsFileName);
            if (!File.Exists(fileName))
            {
                return;
            }
            var lines = File.ReadAllLines(fileName);
            // Lines are prefix, level, trace flag; with fewer than two lines prefix and level stay
            // unchanged.
            if (lines.Length >= 2)
            {
                ConfigureLogger(lines[0], lines[1]);
            }
            if (lines.Length >= 3)
            {
                // Only the exact text True enables tracing; "true" disables it.
                IsTraceEnabled = lines[2] == bool.TrueString;
            }
        }

        public static void StoreLogSettings()
        {
            // Writes the three lines in the order ReadLogSettings reads them, with the level
            // uppercased so ConfigureLogger recognises it.
            File.WriteAllLines(Path.Combine(LoggerPath, SettingsFileName),
                new[] { _configuredPrefix, _configuredLevel.ToString().ToUpperInvariant(), _isTraceEnabled.ToString() });
        }

        public static void ClearDebug()
        {
            Clear(DebugFile);
        }

        public static void ClearInfo()
        {
            // Truncating and resetting under one lock keeps a concurrent Write from counting a
            // line in between; HealthChanged is not raised here.
            lock (Lock)
            {
                Clear(InfoFile);
                _countInfos = 0;
            }
        }

        public static void ClearWarning()
        {
            lock (Lock)
            {
                Clear(WarningFile);
                _countWarnings = 0;
            }
        }

        public static void ClearError()
        {
            lock (Lock)
            {
                Clear(ErrorFile);
                _countErrors = 0;
            }
        }

        private static void Clear(string fileName)
        {
            // The lock is re-entrant, so taking it again when called from ClearInfo, ClearWarning
            // or ClearError does not block.
            lock (Lock)
            {
                File.WriteAllText(fileName, string.Empty);
            }
        }

        private static void Write(string loggerName, Level level, string message)
        {
            // Example: with prefix com.mivenia.soltaLio and level DEBUG, a Debug call from a
            // logger for a type in com.mivenia.soltaLio.core is written, while one from
            // com.mivenia.framework.common.Io is dropped.
            var minimum = loggerName.StartsWith(_configuredPrefix, StringComparison.Ordinal) ? _configuredLevel : Level.Info;
            if (level < minimum)
            {
                return;
            }
            // Invariant culture keeps the timestamp layout independent of regional settings.
            var line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss,fff} [{1}] {2} {3} - {4}{5}",
                DateTime.Now, Thread.CurrentThread.ManagedThreadId, level.ToString().ToUpperInvariant(), loggerName, message, Environment.NewLine);
            lock (Lock)
            {
                switch (level)
                {
                    case Level.Debug:
                        File.AppendAllText(DebugFile, line);
                        // Returns inside the lock, so Debug lines skip the counters and
                        // HealthChanged.
                        return;
                    case Level.Info:
                        File.AppendAllText(InfoFile, line);
                        _countInfos++;
                        break;
                    case Level.Warn:
                        File.AppendAllText(WarningFile, line);
                        _countWarnings++;
                        break;
                    default:
                        File.AppendAllText(ErrorFile, line);
                        _countErrors++;
                        break;
                }
            }
            // Raised after the lock is released, so handlers never run while holding it.
            var handler = HealthChanged;
            if (handler != null)
            {
                handler(_countInfos, _countWarnings, _countErrors);
            }
        }

        private static string Format(string format, object[] args)
        {
            // Message arguments use the current culture, unlike the timestamp in Write.
            return string.Format(CultureInfo.CurrentCulture, format, args);
        }

        private sealed class Log : ILog
        {
            private readonly string _name;

            public Log(string name)
            {
                _name = name;
            }

            public void Debug(object message)
            {
                // Convert.ToString turns a null message into an empty string, so the line is still
                // written.
                Write(_name, Level.Debug, Convert.ToString(message));
            }

            public void DebugFormat(string format, params object[] args)
            {
                Write(_name, Level.Debug, Format(format, args));
            }

            public void Info(object message)
            {
                Write(_name, Level.Info, Convert.ToString(message));
            }

            public void InfoFormat(string format, params object[] args)
            {
                Write(_name, Level.Info, Format(format, args));
            }

            public void Warn(object message)
            {
                Write(_name, Level.Warn, Convert.ToString(message));
            }

            public void WarnFormat(string format, params object[] args)
            {
                Write(_name, Level.Warn, Format(format, args));
            }

            public void Error(object message)
            {
                Write(_name, Level.Error, Convert.ToString(message));
            }

            public void ErrorFormat(string format, params object[] args)
            {
                Write(_name, Level.Error, Format(format, args));
            }
        }

        /// <summary>
        /// Writes "-&gt; method" when built and "&lt;- method" on each Dispose call.
        /// </summary>
        private sealed class Tracer : IDisposable
        {
            private readonly ILog _logger;
            private readonly string _method;

            public Tracer(ILog logger, string method)
            {
                _logger = logger;
                _method = method;
                if (_logger != null)
                {
                    _logger.Debug("-> " + _method);
                }
            }

            public void Dispose()
            {
                if (_logger != null)
                {
                    _logger.Debug("<- " + _method);
                }
            }
        }
    }
}
