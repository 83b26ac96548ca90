/*
 * Checks ElementConverter's fitting, offset, scale and minimum-scale calculations with worked
 * numbers, through the IElementConverter interface.
 */
using MovieMaker.RatioService.Converter;
using System.Windows;
using Xunit;

namespace MovieMaker.RatioService.Tests
{
    public class ElementConverterTests
    {
        private readonly IElementConverter _Converter = new ElementConverter();

        [Theory]
        [InlineData(1000, 500, 800, 600, 667, 500)] // height limits
        [InlineData(1000, 1000, 800, 450, 1000, 562)] // width limits, 562.5 rounds to even
        public void CalcMediaBasicDisplaySize_FitsInsideView(double viewW, double viewH, double srcW, double srcH, double width, double height)
        {
            // Example: 800x600 in 1000x500 scales by 500/600, so the width is 666.67, which rounds
            // to 667; 800x450 in 1000x1000 scales by 1.25, giving 1000x562.5.
            Assert.Equal(new Size(width, height), _Converter.CalcMediaBasicDisplaySize(new Size(viewW, viewH), new Size(srcW, srcH)));
        }

        [Fact]
        public void OffsetAndScale_RoundTripToDisplayRect()
        {
            var view = new Size(1000, 500);
            var basic = new Size(200, 100);

            var offset = _Converter.ConverterToOffsetPercent(view, new Size(400, 200), new Point(100, 50));
            var scale = _Converter.CalcElementScaleXY(new Size(400, 200), basic);

            // The numbers fit an offset measured from a centred 400x200 rect at (300,150):
            // (100-300)/1000 and (50-150)/500 both give -0.2.
            Assert.Equal(new Point(-0.2, -0.2), offset);
            // 400/200 and 200/100 both give 2.
            Assert.Equal(new Point(2, 2), scale);
            // ConverterToDisplay must turn the basic size, offset and scale back into the original
            // rect, so it and the two calculations above have to stay inverse.
            Assert.Equal(new Rect(100, 50, 400, 200), _Converter.ConverterToDisplay(view, basic, offset, scale));
        }

        [Fact]
        public void CalcAnimationUIBasicScale_ScalesByWidthOfConvertedFrame()
        {
            Assert.Equal(new Point(0.5, 0.1582), _Converter.CalcAnimationUIBasicScale(new Size(960, 540), new Size(9, 16)));
        }

        [Fact]
        public void MinScale_KeepsShorterSideAtEightPixels()
        {
            // Both calls pass Size.Empty as the second size and expect equal X and Y scales.
            Assert.Equal(new Point(0.04, 0.04), _Converter.CalcMediaMinScale(new Size(1920, 1080), Size.Empty));
            Assert.Equal(new Point(0.18, 0.18), _Converter.CalcAnimationMinScale(new Size(400, 200), Size.Empty));
        }
    }
}
