/*
 * Writes the log entries of one category to a log4net logger taken from this assembly's
 * repository. The plain Debug to Fatal overloads capture the caller's file and line and log the
 * message, wrapped in a SimpleMessageLogEvent, at the matching log4net level. Write takes a
 * structured event, fills in its fields by option, writes it to the owning service's EventSource,
 * and then logs its text to log4net at the level mapped from the EventLevel.
 */
using System;
using System.Diagnostics.Tracing;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using log4net;
using log4net.Core;
using ZaldaNo.Framework.Logging.Structured;

namespace ZaldaNo.Framework.Logging
{
	/// <summary>
	///     カテゴリー名の log4net ロガーにログを記録します。
	/// </summary>
	internal class Logger : ILogger2
	{
		private readonly ILog logger;
		private readonly LoggingService service;

		public string Name { get; }

		internal Logger(string name, LoggingService service)
		{
			this.Name = name;
			this.service = service;
			// The logger is looked up by this assembly and the category name, so Logger instances
			// with the same name share one log4net logger and its configuration.
			this.logger = LogManager.GetLogger(typeof(Logger).Assembly, name);
		}

		public void Debug(object message, [CallerFilePath] string path = "", [CallerLineNumber] int line = 0) => Log(Level.Debug, message, null, path, line);
		public void Debug(object message, Exception exception, [CallerFilePath] string path = "", [CallerLineNumber] int line = 0) => Log(Level.Debug, message, exception, path, line);
		public void Info(object message, [CallerFilePath] string path = "", [CallerLineNumber] int line = 0) => Log(Level.Info, message, null, path, line);
		public void Info(object message, Exception exception, [CallerFilePath] string path = "", [CallerLineNumber] int line = 0) => Log(Level.Info, message, exception, path, line);
		public void Warn(object message, [CallerFilePath] string path = "", [CallerLineNumber] int line = 0) => Log(Level.Warn, message, null, path, line);
		public void Warn(object message, Exception exception, [CallerFilePath] string path = "", [CallerLineNumber] int line = 0) => Log(Level.Warn, message, exception, path, line);
		public void Error(object message, [CallerFilePath] string path = "", [CallerLineNumber] int line = 0) => Log(Level.Error, message, null, path, line);
		public void Error(object message, Exception exception, [CallerFilePath] string path = "", [CallerLineNumber] int line = 0) => Log(Level.Error, message, exception, path, line);
		public void Fatal(object message, [CallerFilePath] string path = "", [CallerLineNumber] int line = 0) => Log(Level.Fatal, message, null, path, line);
		public void Fatal(object message, Exception exception, [CallerFilePath] string path = "", [CallerLineNumber] int line = 0) => Log(Level.Fatal, message, exception, path, line);

		public void Write(EventLevel level, LogEvent log, LogEventOption option = LogEventOption.AutoFillRequiredIfNull,
			Exception exception = null,
			[CallerFilePath] string path = "",
			[CallerLineNumber] int line = 0)
		{
			new LogEventAutoFill(option).AutoFill(log, level, this, path, line);
			log.Write(service.EventSource);
			// Passing typeof(Logger) as the boundary type lets log4net skip this class's frames
			// when it works out location information.
			this.logger.Logger.Log(typeof(Logger), ToLevel(level), log.ToString(), exception);
		}

		private void Log(Level level, object message, Exception exception, string path, int line)
		{
			// The invariant culture keeps numbers and dates in one format whatever the thread's
			// culture, and a null message becomes an empty string. Only the file name of the
			// caller's path is kept, so src/App/Form1.cs becomes Form1.cs.
			var log = new SimpleMessageLogEvent(Convert.ToString(message, CultureInfo.InvariantCulture)) { SourceFileName = Path.GetFileName(path), SourceLineNumber = line };
			this.logger.Logger.Log(typeof(Logger), level, log.ToString(), exception);
		}

		private static Level ToLevel(EventLevel level)
		{
			// LogAlways and Informational both fall through to Info.
			switch (level)
			{
				case EventLevel.Critical: return Level.Fatal;
				case EventLevel.Error: return Level.Error;
				case EventLevel.Warning: return Level.Warn;
				case EventLevel.Verbose: return Level.Debug;
				default: return Level.Info;
			}
		}
	}
}
