/*
 * Tests the aspect ratio configuration against the shipped settings file, and against a missing or
 * malformed file by temporarily replacing it. xUnit builds a new class instance for each test, so
 * each test starts with an empty RecordingLog and can count entries exactly.
 */
using MovieMaker.Common.Utls;
using MovieMaker.LogFactory;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using Xunit;

namespace MovieMaker.RatioService.Tests
{
    /// <summary>
    /// All tests that read the settings file stay in this class, so they never run in parallel.
    /// </summary>
    public class AspectRatioConfigTests
    {
        private readonly RecordingLog _Log = new RecordingLog();

        [Fact]
        public void GetAspectRatio_ReturnsShippedList()
        {
            var list = AspectRatioConfigFactory.CreateInstance(_Log).GetAspectRatio();

            // The list keeps the file's order, with the 0:0 entry first.
            Assert.Equal(new[] { "0:0", "16:9", "9:16", "1:1", "4:3" }, list.Select(t => $"{t.RatioX}:{t.RatioY}"));
            // A successful load logs exactly one entry, at Debug level.
            Assert.Equal(LogType.Debug, Assert.Single(_Log.Types));
        }

        [Fact]
        public void GetAspectRatioModel_MatchesExactRatioOrEmptyEntry()
        {
            var config = AspectRatioConfigFactory.CreateInstance(_Log);

            var found = config.GetAspectRatioModel(new Size(16, 9));
            Assert.Equal(16, found.RatioX);
            Assert.Equal(9, found.RatioY);
            // 32x18 reduces to 16:9 yet finds nothing, so matching compares the numbers as given
            // rather than reduced.
            Assert.Null(config.GetAspectRatioModel(new Size(32, 18)));
            Assert.Equal(0, config.GetAspectRatioModel(Size.Empty).RatioY);
            // A zero height, even with a non-zero width, gives the 0:0 entry rather than null.
            Assert.Equal(0, config.GetAspectRatioModel(new Size(16, 0)).RatioY);
        }

        [Fact]
        public void MissingFile_WarnsAndLeavesListNull()
        {
            WithConfigFile(null, () => Assert.Null(AspectRatioConfigFactory.CreateInstance(_Log).GetAspectRatio()));

            Assert.Equal(LogType.Warning, Assert.Single(_Log.Types));
        }

        [Fact]
        public void MalformedFile_WarnsWithExceptionAndLeavesListNull()
        {
            // Truncated JSON makes the read fail while parsing rather than on file access.
            WithConfigFile("[ { \"RatioX\": ", () => Assert.Null(AspectRatioConfigFactory.CreateInstance(_Log).GetAspectRatio()));

            Assert.Equal(LogType.Warning, _Log.Types.First());
            // Malformed content must log its exception, while the missing-file test checks only
            // the level.
            Assert.NotNull(_Log.Exceptions.First());
        }

        private static void WithConfigFile(string content, Action action)
        {
            var filePath = Path.Combine(PathUtils.ConfigAppPath, "aspect_ratio.json");
            // The shipped file must exist before each call because it is moved aside first; with
            // null content the path stays absent during the action.
            File.Move(filePath, filePath + ".bak");
            try
            {
                if (content != null)
                {
                    File.WriteAllText(filePath, content);
                }
                action();
            }
            finally
            {
                // File.Delete does nothing when no file was written; the original is then restored
                // even if the action threw.
                File.Delete(filePath);
                File.Move(filePath + ".bak", filePath);
            }
        }
    }
}
