/*
 * Returns a new resolution converter through its interface and keeps the internal class hidden.
 */
using MovieMaker.RatioService.Converter;

namespace MovieMaker.RatioService
{
    public class ResolutionConverterFactory
    {
        public static IResolutionConverter CreateInstance()
        {
            return new ResolutionConverter();
        }

    }
}
