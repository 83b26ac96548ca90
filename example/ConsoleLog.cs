using MovieMaker.LogFactory;
using MovieMaker.LogFactory.ITF;
using System;

namespace MovieMaker.RatioService.Example
{
    /// <summary>
    /// The caller's logger: prints the level and the message.
    /// </summary>
    class ConsoleLog : ILog
    {
        /// <summary>
        /// Prints one entry, with the exception's message when there is one.
        /// </summary>
        public void Log(LogType logType, string message, Exception exception)
        {
            Console.WriteLine(exception == null ? $"[{logType}] {message}" : $"[{logType}] {message} {exception.Message}");
        }
    }
}
