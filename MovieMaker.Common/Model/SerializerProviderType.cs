namespace MovieMaker.Common.Model
{
    /// <summary>
    /// 序列化方式
    /// </summary>
    public enum SerializerProviderType
    {
        /// <summary>
        /// Newtonsoft.Json, 讀取檔案
        /// </summary>
        NewtonFile
    }
}
