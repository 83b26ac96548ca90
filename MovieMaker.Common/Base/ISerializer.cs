namespace MovieMaker.Common.Base
{
    /// <summary>
    /// 序列化介面
    /// </summary>
    public interface ISerializer
    {
        /// <summary>
        /// 讀取檔案並反序列化
        /// </summary>
        /// <param name="filePath">檔案路徑</param>
        /// <returns></returns>
        T DeSerialize<T>(string filePath);
    }
}
