/*
 * Returns a new aspect-ratio config, which reads its ratio file while it is being constructed.
 */
using MovieMaker.LogFactory.ITF;
using MovieMaker.RatioService.Config;

namespace MovieMaker.RatioService
{
    public class AspectRatioConfigFactory
    {
        public static IAspectRatioConfig CreateInstance(ILog logger)
        {
            return new AspectRatioConfig(logger);
        }

    }
}
