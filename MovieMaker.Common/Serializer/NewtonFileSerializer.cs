/*
 * Reads a whole file as text and turns it into the requested type with Newtonsoft.Json. It keeps
 * the logger given at construction for reporting content that fails to parse.
 */
using MovieMaker.Common.Base;
using MovieMaker.LogFactory;
using MovieMaker.LogFactory.ITF;
using Newtonsoft.Json;
using System.IO;

namespace MovieMaker.Common.Serializer
{
    class NewtonFileSerializer : ISerializer
    {
        private ILog _Logger;

        public NewtonFileSerializer(ILog logger)
        {
            _Logger = logger;
        }

        /// <summary>
        /// 讀取 JSON 檔案並反序列化, 內容無法解析時記錄警告並回傳預設值
        /// </summary>
        public T DeSerialize<T>(string filePath)
        {
            // Only JsonException is caught, so IO exceptions from File.ReadAllText, such as a
            // missing file, reach the caller.
            try
            {
                return JsonConvert.DeserializeObject<T>(File.ReadAllText(filePath));
            }
            catch (JsonException ex)
            {
                _Logger.Log(LogType.Warning, $"deserialize {filePath} failed.", ex);
                // The result is null for reference types and the zero value for value types.
                return default(T);
            }
        }
    }
}
