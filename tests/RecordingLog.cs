using MovieMaker.LogFactory;
using MovieMaker.LogFactory.ITF;
using System;
using System.Collections.Generic;

namespace MovieMaker.RatioService.Tests
{
    /// <summary>
    /// Keeps what the library logs, for the tests to read.
    /// </summary>
    public class RecordingLog : ILog
    {
        /// <summary>
        /// Levels in the order they were logged.
        /// </summary>
        public List<LogType> Types { get; } = new List<LogType>();

        /// <summary>
        /// Exceptions in the order they were logged.
        /// </summary>
        public List<Exception> Exceptions { get; } = new List<Exception>();

        /// <summary>
        /// Records one entry.
        /// </summary>
        public void Log(LogType logType, string message, Exception exception)
        {
            Types.Add(logType);
            Exceptions.Add(exception);
        }
    }
}
