using MovieMaker.Models.Model.RatioModel;
using System.Windows;

namespace MovieMaker.RatioService
{
    /// <summary>
    /// Converts element geometry between view sizes and normalized scale and offset values, rounded
    /// to 4 decimals.
    /// </summary>
    public interface IElementConverter
    {
        /// <summary>
        /// 取得動畫套用 ScaleXY 值
        /// </summary>
        /// <param name="originalSize"></param>
        /// <param name="ratioRect"></param>
        /// <returns></returns>
        Point CalcAnimationUIBasicScale(Size originalSize, Size ratioRect);

        /// <summary>
        /// 圖片等比縮放 (等效 Stretch.Uniform)
        /// </summary>
        /// <param name="viewSize">顯示區域</param>
        /// <param name="originalSize">原始大小</param>
        /// <returns></returns>
        Size CalcMediaBasicDisplaySize(Size viewSize, Size originalSize);

        /// <summary>
        /// 換算offset 百分比
        /// </summary>
        /// <param name="viewSize">顯示區域</param>
        /// <param name="metaSize">元素Size</param>
        /// <param name="locationPoint">定位點</param>
        /// <returns></returns>
        Point ConverterToOffsetPercent(Size viewSize, Size metaSize, Point locationPoint);

        /// <summary>
        /// 計算縮放尺寸(正規化尺寸)
        /// </summary>
        /// <param name="elementSize">元素Size</param>
        /// <param name="elementBasicSize">元素原始尺寸</param>
        /// <returns></returns>
        Point CalcElementScaleXY(Size elementSize, Size elementBasicSize);
        /// <summary>
        /// 換算顯示區域
        /// </summary>
        /// <param name="viewSize">顯示區域</param>
        /// <param name="elementSize">元素Size</param>
        /// <param name="offsetPercentPoint">Offset點位資訊</param>
        /// <returns></returns>
        Rect ConverterToDisplay(Size viewSize, Size elementSize, Point offsetPercentPoint, Point scalePoint);
        /// <summary>
        /// 計算顯示比例可最小縮放比例
        /// </summary>
        /// <param name="elementSize">物件size</param>
        /// <param name="ratioRect">比例寬高</param>
        /// <returns></returns>
        Point CalcMediaMinScale(Size elementSize, Size ratioRect);

        /// <summary>
        /// Smallest zoom that keeps an animation's shorter side at 8 pixels or more, rounded up to
        /// 0.01.
        /// </summary>
        Point CalcAnimationMinScale(Size elementSize, Size ratioRect);
    }
}
