using System;

namespace MovieMaker.LogFactory.ITF
{
    /// <summary>
    /// Logger handed in by the program that uses the library.
    /// </summary>
    public interface ILog
    {
        /// <summary>
        /// 寫入記錄
        /// </summary>
        /// <param name="logType">記錄等級</param>
        /// <param name="message">訊息</param>
        /// <param name="exception">例外, 可為 null</param>
        void Log(LogType logType, string message, Exception exception);
    }
}
