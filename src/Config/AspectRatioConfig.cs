/*
 * Reads the list of aspect ratios from aspect_ratio.json in the application config folder once, in
 * the constructor, and hands it out on request. The file is parsed by a serializer from
 * SerializerFactory, and the list is kept in a field that nothing in this class reloads. A lookup
 * by size matches RatioX and RatioY exactly. A null-like or zero size falls back to the entry
 * whose RatioX equals that of AspectRatioModel.Empty.
 */
using MovieMaker.Common.Base;
using MovieMaker.Common.Factory;
using MovieMaker.Common.Model;
using MovieMaker.Common.Utls;
using MovieMaker.LogFactory;
using MovieMaker.LogFactory.ITF;
using MovieMaker.Models.Model.RatioModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace MovieMaker.RatioService.Config
{
    class AspectRatioConfig : IAspectRatioConfig
    {
        private ILog _Logger;
        /// <summary>
        /// Stays null when the config file is missing, so GetAspectRatio then returns null rather
        /// than an empty list.
        /// </summary>
        private IList<AspectRatioModel> _AspectRatioList;

        public AspectRatioConfig(ILog logger)
        {
            _Logger = logger;
            LoadRatio();
        }

        /// <summary>
        /// 取得顯示比例集合
        /// </summary>
        /// <returns></returns>
        public IList<AspectRatioModel> GetAspectRatio()
        {
            return _AspectRatioList;
        }

        /// <summary>
        /// 取得顯示比例物件
        /// </summary>
        /// <param name="ratioSize"></param>
        /// <returns></returns>
        public AspectRatioModel GetAspectRatioModel(Size ratioSize)
        {
            //200201 調整兩個判斷方法
            if (ratioSize == Size.Empty || ratioSize.Width == 0 || ratioSize.Height == 0)
            {
                return _AspectRatioList.FirstOrDefault(t => t.RatioX == AspectRatioModel.Empty.RatioX);
            }

            // The size is compared as given and is not reduced, so 32x18 finds only an entry with
            // RatioX 32 and RatioY 18; when nothing matches, the result is null.
            return _AspectRatioList.FirstOrDefault(t => t.RatioX == ratioSize.Width && t.RatioY == ratioSize.Height);
        }

        private void LoadRatio()
        {
            var filePath = Path.Combine(PathUtils.ConfigAppPath, "aspect_ratio.json");
            if (!File.Exists(filePath))
            {
                _Logger.Log(LogType.Warning, $"aspect ratio config not found.", null);
                return;
            }

            var parser = SerializerFactory.GetSerilizer(SerializerProviderType.NewtonFile, _Logger);

            _AspectRatioList = parser.DeSerialize<List<AspectRatioModel>>(filePath);

            // The null-conditional keeps this log call working if the serializer returns null.
            _Logger.Log(LogType.Debug, $"load aspect ratio {_AspectRatioList?.Count}", null);
        }

    }
}
