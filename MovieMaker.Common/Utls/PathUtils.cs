/*
 * Gives the settings folder as Config under the application's base directory, recomputed on every
 * read.
 */
using System;
using System.IO;

namespace MovieMaker.Common.Utls
{
    public static class PathUtils
    {
        /// <summary>
        /// 設定檔資料夾 (執行程式目錄下的 Config)
        /// </summary>
        public static string ConfigAppPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config"); }
        }
    }
}
