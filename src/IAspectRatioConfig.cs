using MovieMaker.Models.Model.RatioModel;
using System.Collections.Generic;
using System.Windows;

namespace MovieMaker.RatioService
{
    /// <summary>
    /// Lookups over the aspect ratio list loaded from the settings file.
    /// </summary>
    public interface IAspectRatioConfig
    {
        /// <summary>
        /// 取得顯示比例集合
        /// </summary>
        /// <returns></returns>
        IList<AspectRatioModel> GetAspectRatio();

        /// <summary>
        /// 取得顯示比例物件
        /// </summary>
        /// <param name="ratioSize"></param>
        /// <returns></returns>
        AspectRatioModel GetAspectRatioModel(Size ratioSize);
    }
}
