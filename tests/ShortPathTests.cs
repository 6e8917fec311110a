/*
 * Checks that an existing file's short name equals its own path, and that a deleted path throws a
 * plain Exception with a fixed message.
 */
using System;
using System.IO;
using CErrLog;
using Xunit;

namespace Tests
{
    public class ShortPathTests
    {
        [Fact]
        public void ExistingPathGivesItselfMissingPathThrows()
        {
            string file = Path.GetTempFileName();
            Assert.Equal(file, PathHelper.GetShortPathName(file));
            File.Delete(file);
            Exception ex = Assert.Throws<Exception>(() => PathHelper.GetShortPathName(file));
            Assert.Equal("Since the file/folder doesn't exist yet, the system can't generate short name.", ex.Message);
        }
    }
}
