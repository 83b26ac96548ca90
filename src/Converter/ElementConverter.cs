/*
 * Converts element sizes and positions between pixels and values that do not depend on resolution.
 * It fits media inside a view, turns a placed rectangle into a centre offset given as a fraction
 * of the view and back again, and works out scale factors. Reference frames of 1920x1080 and
 * 800x450 are first reshaped to a target ratio by a private ResolutionConverter. Several results
 * are rounded to four decimals, and the minimum-scale methods round up to whole hundredths so that
 * the shorter side stays at least MinPixel pixels.
 */
using MovieMaker.Models.Model.RatioModel;
using System;
using System.Linq;
using System.Windows;

namespace MovieMaker.RatioService.Converter
{
    public class ElementConverter : IElementConverter
    {
        private const int MinPixel = 8; //最小像素
        private const double BasicWidth = 1920;
        private const double BasicHeight = 1080;

        private const double CPPBasicWidth = 800;
        private const double CPPBasicHeight = 450;

        private ResolutionConverter _resolutionConverter;

        public ElementConverter()
        {
            _resolutionConverter = new ResolutionConverter();
        }

        /// <summary>
        /// 取得動畫套用 ScaleXY 值
        /// </summary>
        public Point CalcAnimationUIBasicScale(Size originalSize, Size ratioRect)
        {
            //1920*1080
            var ratioResolution = _resolutionConverter.ConvertResolution(new Size(BasicWidth, BasicHeight), ratioRect);

            // defaultW reduces to originalSize.Width / 1920 for every ratio, while defaultH also
            // depends on the ratio. For example, 960x540 at 9:16 maps the frame to 1080x1920 with
            // scale 0.5625, which gives 540x303.75 and the point (0.5, 0.1582).
            var curWidthScale = ratioResolution.Width / BasicWidth;
            var newSize = new Size(originalSize.Width * curWidthScale, originalSize.Height * curWidthScale);

            //當前預設大小
            var defaultW = newSize.Width / ratioResolution.Width;
            var defaultH = newSize.Height / ratioResolution.Height;

            return new Point(ConverterRound(defaultW), ConverterRound(defaultH));
        }

        /// <summary>
        /// 圖片等比縮小 (等效 Stretch.Uniform)
        /// </summary>
        /// <param name="viewSize">顯示區域</param>
        /// <param name="originalSize">原始大小</param>
        public Size CalcMediaBasicDisplaySize(Size viewSize, Size originalSize)
        {
            // Each product is rounded half to even and then cast to int, so the returned size is
            // in whole pixels.
            var wScale = viewSize.Width / originalSize.Width;
            var hScale = viewSize.Height / originalSize.Height;
            double nWidth;
            double nHeight;
            // Fits by the smaller scale so the whole image stays inside viewSize. For example,
            // 800x450 in a 1000x1000 view gives 1000x562.
            if (wScale > hScale)
            {
                //取小,height呈現方式
                nWidth = (int)Math.Round(originalSize.Width * hScale, 0, MidpointRounding.ToEven);
                nHeight = (int)Math.Round(originalSize.Height * hScale, 0, MidpointRounding.ToEven);

            }
            else
            {
                nWidth = (int)Math.Round(originalSize.Width * wScale, 0, MidpointRounding.ToEven);
                nHeight = (int)Math.Round(originalSize.Height * wScale, 0, MidpointRounding.ToEven);
            }

            return new Size(nWidth, nHeight);
        }

        /// <summary>
        /// 換算offset 百分比
        /// </summary>
        /// <param name="viewSize">顯示區域</param>
        /// <param name="metaSize">元素Size</param>
        /// <param name="locationPoint">定位點</param>
        public Point ConverterToOffsetPercent(Size viewSize, Size metaSize, Point locationPoint)
        {
            // The offset runs from the centre of the view to the centre of the element, so a
            // centred element gives (0, 0). A 200x100 element at (0,0) in a 1000x500 view has its
            // centre at (100,50) and gives (-0.4, -0.4).
            var center = new Point(locationPoint.X + (metaSize.Width / 2), locationPoint.Y + (metaSize.Height / 2));

            var offsetW = center.X - viewSize.Width / 2;
            var offsetH = center.Y - viewSize.Height / 2;

            var uniOffsetW = ConverterRound(offsetW / viewSize.Width);
            var uniOffsetH = ConverterRound(offsetH / viewSize.Height);

            return new Point(uniOffsetW, uniOffsetH);
        }

        /// <summary>
        /// 計算縮放尺寸(正規化尺寸)
        /// </summary>
        public Point CalcElementScaleXY(Size elementSize, Size elementBasicSize)
        {
            // Each axis is the current size over the basic size; for example, 300x100 over 200x100
            // gives (1.5, 1).
            var scaleX = elementSize.Width / elementBasicSize.Width;
            var scaleY = elementSize.Height / elementBasicSize.Height;

            return new Point(ConverterRound(scaleX), ConverterRound(scaleY));
        }
        /// <summary>
        /// 換算顯示區域
        /// </summary>
        /// <param name="viewSize">顯示區域</param>
        /// <param name="elementSize">元素Size</param>
        /// <returns></returns>
        public Rect ConverterToDisplay(Size viewSize, Size elementSize, Point offsetPercentPoint, Point scalePoint)
        {
            //使用比例*原始大小 ,計算出當前大小
            var width = elementSize.Width * scalePoint.X;
            var height = elementSize.Height * scalePoint.Y;

            //計算現在比例尺下偏移多少
            var origOffsetX = offsetPercentPoint.X * viewSize.Width;
            var origOffsetY = offsetPercentPoint.Y * viewSize.Height;

            //依比例計算當前尺寸
            var offsetW = (viewSize.Width - width) / 2 + origOffsetX;
            // This reverses ConverterToOffsetPercent when elementSize times scalePoint equals the
            // original size. In the example above, scale 1 gives (1000-200)/2 - 0.4*1000 = 0 for
            // the left edge. This result is not rounded.
            var offsetH = (viewSize.Height - height) / 2 + origOffsetY;

            //使用偏移尺寸取得相對位置
            return new Rect(offsetW, offsetH, width, height);
        }

        private double ConverterRound(double value)
        {
            // Keeps four decimals and rounds halves away from zero, so 0.158203125 becomes 0.1582.
            return Math.Round(value, 4, MidpointRounding.AwayFromZero);
        }

        public Point CalcAnimationMinScale(Size elementSize, Size ratioRect)
        {
            //最小縮放比(有除不盡數字,比例無法對齊)
            var minScale = new Point(0.01, 0.01);
            // The ratioRect argument is replaced here. Wide or square elements are measured in a
            // 9:16 frame and tall ones in a 16:9 frame, the orientation opposite to the element's
            // own.
            if (elementSize.Width >= elementSize.Height)
            {
                ratioRect = new Size(9, 16);
            }
            else
            {
                ratioRect = new Size(16, 9);
            }

            //800 *450
            var sampleResolution = new Size(CPPBasicWidth, CPPBasicHeight);

            //依比例轉為需要的尺寸
            var sampleResolutionReal = _resolutionConverter.ConvertResolution(sampleResolution, ratioRect);

            //當前左右比例
            var sampleScale = sampleResolutionReal.Width / BasicWidth;

            //縮放後大小
            var newSize = new Size(elementSize.Width * sampleScale, elementSize.Height * sampleScale);

            //計算最小比例
            //縮放最小比比例(最小8pixel)
            var minPercent = (MinPixel / Math.Min(newSize.Width, newSize.Height));

            //取得最接近的換算比例
            minPercent = Math.Ceiling(minPercent * 100) / 100;

            // Example: a 1920x1080 element uses a 450x800 frame with scale 450/1920 = 0.234375,
            // which gives 450x253.125. Then 8/253.125 = 0.0316, and rounding up makes it 0.04. A
            // zero side gives infinity.
            minScale.X = minPercent;
            minScale.Y = minPercent;

            return minScale;
        }

        /// <summary>
        /// 圖片最小縮放比
        /// </summary>
        /// <param name="elementSize"></param>
        /// <param name="ratioRect"></param>
        /// <returns></returns>
        public Point CalcMediaMinScale(Size elementSize, Size ratioRect)
        {
            //最小縮放比(有除不盡數字,比例無法對齊)
            var minScale = new Point(0.01, 0.01);
            // Uses the same orientation swap as CalcAnimationMinScale, but the element is fitted
            // inside the frame with CalcMediaBasicDisplaySize instead of being scaled by frame
            // width over 1920.
            if (elementSize.Width >= elementSize.Height)
            {
                ratioRect = new Size(9, 16);
            }
            else
            {
                ratioRect = new Size(16, 9);
            }

            //800 *450
            var sample = new Size(CPPBasicWidth, CPPBasicHeight);

            //依比例轉為需要的尺寸
            var sampleReal = _resolutionConverter.ConvertResolution(sample, ratioRect);

            //取得原始大小顯示比例
            var newSize = CalcMediaBasicDisplaySize(sampleReal, elementSize);

            //寬度需要偶數(為長遠解析度*2)
            if (newSize.Width % 2 != 0)
            {
                // Example: a 1080x1920 element fitted in 800x450 becomes 253x450, which is trimmed
                // here to 252x450, so 8/252 = 0.0317 rounds up to 0.04.
                newSize.Width -= 1; //處理不能被整除數
            }

            //計算最小比例
            //縮放最小比比例(最小8pixel)
            var minPercent = (MinPixel / Math.Min(newSize.Width, newSize.Height));

            //取得最接近的換算比例
            minPercent = Math.Ceiling(minPercent * 100) / 100;

            minScale.X = minPercent;
            minScale.Y = minPercent;

            return minScale;
        }
    }
}
