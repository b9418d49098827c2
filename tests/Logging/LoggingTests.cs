/*
 * Checks the logging layer through log4net: the first two tests route log4net's repository for the
 * LoggingService assembly into a MemoryAppender, log through LoggingService loggers or a
 * UdiLoggableObject, and assert on the captured level, logger name, rendered text with its
 * "(file:line)" suffix, location and exception. The last two tests need no log4net: they check the
 * XML that ExceptionLogEvent builds for inner exceptions and what UdiParameterID's map gives for a
 * parameter.
 */
using System;
using System.Diagnostics.Tracing;
using System.Linq;
using System.Xml.Linq;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using Xunit;
using ZaldaNo.Framework.Logging;
using ZaldaNo.Framework.Logging.Structured;
using ZaldaNo.Udi;

namespace Program.Tests.Logging
{
    /// <summary>
    /// Tests in one xUnit collection run one after another; each test here reconfigures log4net's
    /// shared repository, so parallel runs would mix their events.
    /// </summary>
    [Collection("log4net")]
    public class LoggingTests
    {
        private class Loggable : UdiLoggableObject
        {
            public void Log() => Logger.Info("from loggable");
        }

        /// <summary>
        /// Each call attaches a new, empty MemoryAppender to the repository of LoggingService's
        /// assembly, so it holds only events logged after the call.
        /// </summary>
        private static MemoryAppender Configure()
        {
            var appender = new MemoryAppender();
            BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(LoggingService).Assembly), appender);
            return appender;
        }

        /// <summary>
        /// Keeps only events of the logger named after this class, the category that
        /// GetLogger(typeof(LoggingTests)) gives, and drops what other loggers write meanwhile.
        /// </summary>
        private static LoggingEvent[] Events(MemoryAppender appender)
        {
            return appender.GetEvents().Where(e => e.LoggerName == nameof(LoggingTests)).ToArray();
        }

        [Fact]
        public void PlainMessagesGoToLog4netUnderTheCategory()
        {
            var appender = Configure();
            var ex = new InvalidOperationException("boom");
            LoggingService.Default.GetLogger("PlainCategory").Warn("careful", ex);
            new Loggable().Log();

            LoggingEvent warn = appender.GetEvents().Single(e => e.LoggerName == "PlainCategory");
            Assert.Equal(Level.Warn, warn.Level);
            // The caller's file name and line are appended in brackets, and the location names the
            // calling test class rather than the logging library.
            Assert.Matches(@"^careful \(LoggingTests\.cs:\d+\)$", warn.RenderedMessage);
            Assert.Equal(typeof(LoggingTests).FullName, warn.LocationInformation.ClassName);
            Assert.Same(ex, warn.ExceptionObject);
            // The expected 20 is where Loggable.Log stands in this file's source, so lines added
            // or removed above it change this text; the logger takes the name of the derived
            // class.
            Assert.Equal("from loggable (LoggingTests.cs:20)", appender.GetEvents().Single(e => e.LoggerName == nameof(Loggable)).RenderedMessage);
        }

        [Fact]
        public void WriteFillsTheAskedFieldsAndLogsTheText()
        {
            var appender = Configure();
            var logger = (ILogger2)LoggingService.Default.GetLogger(typeof(LoggingTests));
            var filled = new SimpleMessageLogEvent("filled");
            // AutoFillRequired fills the empty fields: time stamp, level, category from the
            // logger's name, entry assembly file name, thread id, and the caller's file and line.
            logger.Write(EventLevel.Error, filled, LogEventOption.AutoFillRequired);
            Assert.NotEqual(default(DateTime), filled.TimeStamp);
            Assert.Equal(EventLevel.Error, filled.Level);
            Assert.Equal(nameof(LoggingTests), filled.Category);
            Assert.Equal(System.IO.Path.GetFileName(System.Reflection.Assembly.GetEntryAssembly()?.Location), filled.EntryAssembly);
            Assert.Equal(Environment.CurrentManagedThreadId, filled.ThreadId);
            Assert.Equal("LoggingTests.cs", filled.SourceFileName);
            Assert.True(filled.SourceLineNumber > 0);

            // Fields already set stay as given, while Level is still taken from the Write
            // argument.
            var kept = new SimpleMessageLogEvent("kept") { Category = "mine", SourceLineNumber = 7 };
            logger.Write(EventLevel.Warning, kept);
            Assert.Equal("mine", kept.Category);
            Assert.Equal(7, kept.SourceLineNumber);
            Assert.Equal(EventLevel.Warning, kept.Level);

            var untouched = new SimpleMessageLogEvent("untouched");
            logger.Write(EventLevel.Error, untouched, LogEventOption.None);
            Assert.Null(untouched.Category);
            Assert.Equal(0, untouched.ThreadId);

            // The "(file:line)" suffix appears only when the event carries a source file, so the
            // unfilled event renders bare.
            Assert.Equal(new[] { "filled (LoggingTests.cs:" + filled.SourceLineNumber + ")", "kept (LoggingTests.cs:7)", "untouched" },
                Events(appender).Select(e => e.RenderedMessage));
            Assert.Equal(new[] { Level.Error, Level.Warn, Level.Error }, Events(appender).Select(e => e.Level));
        }

        [Fact]
        public void ExceptionEventDescribesInnerExceptionsAsXml()
        {
            var ex = new Exception("outer", new ArgumentException("inner"));
            var log = new ExceptionLogEvent(ex);
            // StackTrace holds XML; each inner exception sits under an InnerException element
            // whose depth attribute counts from 1.
            XElement xml = XElement.Parse(log.StackTrace);
            Assert.Equal("inner", xml.Element("InnerException").Element("Exception").Element("Message").Value);
            Assert.Equal("1", xml.Element("InnerException").Attribute("depth").Value);
        }

        [Fact]
        public void ParameterMapGivesNameAndValueType()
        {
            UdiMessageInfo info = UdiParameterID.ParameterIDToMessageMap[UdiParameterID.FREE_DBL];
            Assert.Equal("FREE_DBL", info.Name);
            Assert.Equal(typeof(double), info.ValueType);
            Assert.Equal(typeof(byte[]), UdiParameterID.ParameterIDToMessageMap[UdiParameterID.RECV_FILE].ValueType);
            Assert.Equal(6, info.Index.Count);
        }
    }
}
