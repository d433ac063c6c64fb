using System;
using System.IO;
using System.Text;
using Xunit;

// the BLL classes hold one file-access object each, and the block files under WorkingDirectory are shared
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The path that every block's job takes: parse a record line, format it back, write it to a new file, read it back
    /// </summary>
    public static class Block
    {
        /// <summary>
        /// Func cannot declare an out parameter, so reads that report Err through out need their
        /// own delegate type.
        /// </summary>
        public delegate T Reader<T>(out string Err, string FP);

        public static T RoundTrip<T>(string line, Func<string, bool, T> parse, Func<T, string> format, Func<T, string, bool> write, Reader<T> read) where T : class
        {
            T v = parse(line, false);
            Assert.NotNull(v);
            Assert.Equal(line, format(v));

            string file = Path.Combine(TempFolder.Create(), "block.txt");
            Assert.True(write(v, file));
            // Read as code page 1255 with only a trailing line break trimmed, so padding spaces at
            // the record's end must match too.
            Assert.Equal(line, File.ReadAllText(file, Encoding.GetEncoding(1255)).TrimEnd('\r', '\n'));

            string Err;
            T r = read(out Err, file);
            Assert.True(r != null, Err);
            Assert.Equal(line, format(r));
            return v;
        }

        /// <summary>
        /// A legacy write route (no FP) creates the settings' file when there is none yet
        /// </summary>
        public static void LegacyWriteCreatesTheFile(string settingsKey, Func<bool> write)
        {
            // File.Delete tolerates a missing file but not a missing folder, hence the folder
            // first.
            Directory.CreateDirectory("data");
            string file = Path.Combine("data", System.Configuration.ConfigurationManager.AppSettings[settingsKey]);
            File.Delete(file);
            Assert.True(write());
            Assert.True(new FileInfo(file).Length > 0);
        }

        public static string Repeat(string s, int count)
        {
            return new StringBuilder().Insert(0, s, count).ToString();
        }
    }
}
