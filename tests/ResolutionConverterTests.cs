using System.Windows;
using Xunit;

namespace MovieMaker.RatioService.Tests
{
    public class ResolutionConverterTests
    {
        private readonly IResolutionConverter _Converter = ResolutionConverterFactory.CreateInstance();

        [Theory]
        [InlineData(1920, 1080, 9, 16, 594, 1056)] // cropped to whole even pixels
        [InlineData(10, 10, 16, 9, 10, 5)] // no whole crop, width limits: even width
        [InlineData(7, 3, 16, 9, 3, 2)] // no whole crop, height limits: even height, truncated width
        public void ConvertSize_CropsToRatio(double srcW, double srcH, double ratioX, double ratioY, double width, double height)
        {
            Assert.Equal(new Size(width, height), _Converter.ConvertSize(new Size(srcW, srcH), new Size(ratioX, ratioY)));
        }

        [Theory]
        [InlineData(9, 16, 1080, 1920)]
        [InlineData(4, 3, 1440, 1080)]
        public void ConvertResolution_KeepsShortSide(double ratioX, double ratioY, double width, double height)
        {
            Assert.Equal(new Size(width, height), _Converter.ConvertResolution(new Size(1920, 1080), new Size(ratioX, ratioY)));
        }
    }
}
