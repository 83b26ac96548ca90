/*
 * Console example that takes a width and height in pixels and loads the listed aspect ratios. It
 * prints the listed ratio found for that size, the crop size for each non-empty ratio, and the
 * size fitted into a 1920x1080 view with a minimum scale.
 */
using MovieMaker.Models.Model.RatioModel;
using MovieMaker.RatioService.Converter;
using System;
using System.Linq;
using System.Windows;

namespace MovieMaker.RatioService.Example
{
    class Program
    {
        static int Main(string[] args)
        {
            int width;
            int height;
            // Both arguments must parse as integers above zero; anything else prints usage and
            // exits with code 1.
            if (args.Length != 2 || !int.TryParse(args[0], out width) || !int.TryParse(args[1], out height) || width <= 0 || height <= 0)
            {
                Console.WriteLine("usage: mono MovieMaker.RatioService.Example.exe WIDTH HEIGHT (positive whole pixels)");
                return 1;
            }

            var config = AspectRatioConfigFactory.CreateInstance(new ConsoleLog());
            var ratioList = config.GetAspectRatio();
            // A null list stops the program with exit code 1 before any ratio is used.
            if (ratioList == null)
            {
                return 1;
            }
            Console.WriteLine("ratios: " + string.Join(", ", ratioList.Select(FormatRatio)));

            var size = new Size(width, height);
            var model = config.GetAspectRatioModel(size);
            // GetAspectRatioModel can give null, which is printed as no listed ratio rather than
            // dereferenced.
            Console.WriteLine(model == null ? $"{width}x{height}: no listed ratio" : $"{width}x{height}: ratio {FormatRatio(model)}");

            var resolutionConverter = ResolutionConverterFactory.CreateInstance();
            // Skips the 0:0 entry, which marks an unspecified ratio, so ConvertSize is never given
            // a zero ratio size.
            foreach (var ratio in ratioList.Where(t => t.RatioX != AspectRatioModel.Empty.RatioX || t.RatioY != AspectRatioModel.Empty.RatioY))
            {
                var cropped = resolutionConverter.ConvertSize(size, new Size(ratio.RatioX, ratio.RatioY));
                Console.WriteLine($"crop to {FormatRatio(ratio)}: {cropped.Width}x{cropped.Height}");
            }

            var elementConverter = new ElementConverter();
            var fitted = elementConverter.CalcMediaBasicDisplaySize(new Size(1920, 1080), size);
            // Only X is printed; the tests expect equal X and Y from this method.
            var minScale = elementConverter.CalcMediaMinScale(size, new Size(16, 9));
            Console.WriteLine($"fit in 1920x1080: {fitted.Width}x{fitted.Height}, min scale {minScale.X}");
            return 0;
        }

        private static string FormatRatio(AspectRatioModel model)
        {
            return $"{model.RatioX}:{model.RatioY}";
        }
    }
}
