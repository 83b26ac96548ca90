/*
 * Works out output sizes from a source size and a width:height ratio. ConvertResolution keeps the
 * source height as the short side, stretches the other side to the ratio, and ignores the source
 * width. ConvertSize searches down from the source width for an even width whose matching height
 * is whole and fits within the source height. When that search reaches zero, ConvertSize trims one
 * side to an even value and derives the other side by truncation.
 */
using MovieMaker.Models.Model.RatioModel;
using System;
using System.Windows;

namespace MovieMaker.RatioService.Converter
{
    class ResolutionConverter : IResolutionConverter
    {
        /// <summary>
        /// 計算解析度
        /// </summary>
        /// <param name="srcSize">原始解析度</param>
        /// <param name="ratioRect">顯示比例</param>
        /// <returns></returns>
        public Size ConvertSize(Size srcSize, Size ratioRect)
        {
            int resultWidth = (int)srcSize.Width;
            int resultHeight = (int)srcSize.Height;

            double width = ratioRect.Width;
            double height = ratioRect.Height;

            var newRatio = CalculateRatioSize(resultWidth, resultHeight, width, height);

            if (!newRatio.IsEmpty)
            {
                resultWidth = newRatio.Width;
                resultHeight = newRatio.Height;
            }
            else
            {
                // Cross-multiplying compares the two shapes without division; left_end >=
                // right_end means the source is at least as wide as the ratio, so the height sets
                // the size.
                var left_end = resultWidth * height;
                var right_end = resultHeight * width;
                //右邊比較長
                if (left_end >= right_end)
                {
                    //高度需要偶數
                    if (resultHeight % 2 != 0)
                    {
                        resultHeight--;
                    }
                    resultWidth = (int)(resultHeight * width / height);
                }
                else
                {
                    //寬度需要偶數
                    if (resultWidth % 2 != 0)
                    {
                        resultWidth--;
                    }
                    resultHeight = (int)(resultWidth * height / width);
                }
            }

            return new Size(resultWidth, resultHeight);
        }
        /// <summary>
        /// 計算解析度
        /// </summary>
        /// <param name="srcRect">原始解析度</param>
        /// <param name="ratioRect">解析度比例</param>
        /// <returns></returns>
        public Size ConvertResolution(Size srcRect, Size ratioRect)
        {
            var resultWidth = srcRect.Width;
            var resultHeight = srcRect.Height;

            //由小比例計算
            if (ratioRect.Width >= ratioRect.Height)
            {
                // From 800x450, a ratio of 16:9 gives 800x450, 9:16 gives 450x800 and 1:1 gives
                // 450x450; the int cast truncates any fraction.
                resultWidth = (int)(resultHeight * ratioRect.Width / ratioRect.Height);
            }
            else
            {
                var newHeight = (int)(resultHeight * ratioRect.Height / ratioRect.Width);
                resultWidth = resultHeight;
                resultHeight = newHeight;
            }

            return new Size(resultWidth, resultHeight);
        }
        /// <summary>
        /// 切除 pixel
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="ratioX"></param>
        /// <param name="ratioY"></param>
        /// <returns></returns>
        private Int32Rect CalculateRatioSize(int width, int height, double ratioX, double ratioY)
        {
            double newWidth = width;
            double newHeight;
            int offset = 0;

            do
            {
                // The first pass keeps the source width. Later passes subtract 1 and then drop an
                // odd result by 1 more, so the widths step down through even values. For example,
                // 1920x1080 at 4:3 first gives height 1440 and stops at 1440x1080.
                newWidth -= offset;
                if (newWidth % 2 != 0)
                {
                    newWidth--;
                }

                newHeight = (newWidth * ratioY) / ratioX;
                // Running int.TryParse on the height's text accepts only whole values, so a
                // fractional height keeps the search going.
                offset = 1;
                //fix high is zero
            } while (newHeight > 0 && newWidth > 0 && (newHeight > height || !int.TryParse(newHeight.ToString(), out _)));

            // A width that reaches zero also gives zero height, which returns the all-zero
            // rectangle that ConvertSize treats as empty.
            return new Int32Rect(0, 0, (int)newWidth, (int)newHeight);
        }


    }
}
