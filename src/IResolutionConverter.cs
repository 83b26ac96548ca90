using System.Windows;

namespace MovieMaker.RatioService
{
    public interface IResolutionConverter
    {
        /// <summary>
        /// 計算解析度
        /// </summary>
        /// <param name="srcSize">原始解析度</param>
        /// <param name="ratioRect">顯示比例</param>
        /// <returns></returns>
        Size ConvertSize(Size srcSize, Size ratioRect);

        /// <summary>
        /// 換取固定解析度
        /// </summary>
        /// <param name="srcRect"></param>
        /// <param name="ratioRect"></param>
        /// <returns></returns>
        Size ConvertResolution(Size srcRect, Size ratioRect);
    }
}
