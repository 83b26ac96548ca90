namespace MovieMaker.LogFactory
{
    /// <summary>
    /// 記錄等級
    /// </summary>
    public enum LogType
    {
        Debug,
        Warning
    }
}
