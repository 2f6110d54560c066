/*
 * Checks EZLogger's level filter: at Info, a Debug call writes nothing and an Error call writes
 * its text after an E: prefix.
 */
using System.IO;
using AutoMate;
using Xunit;

namespace AutoMate.Tests
{
    public class ErrorLogTests
    {
        [Fact]
        public void LoggerWritesMessagesAtOrAboveItsLevelToTheLogFile()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var logger = new EZLogger(path, false, EZLogger.Level.Info);
            Assert.True(logger.Start());
            logger.Debug("not written");
            logger.Error("disk full");
            // Stop is called before the file is read, so the written lines are in it.
            logger.Stop();

            string text = File.ReadAllText(path);
            Assert.Contains("E: disk full", text);
            Assert.DoesNotContain("not written", text);
            File.Delete(path);
        }
    }
}
