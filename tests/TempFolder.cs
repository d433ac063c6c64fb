using System;
using System.IO;

namespace Tests
{
    /// <summary>
    /// A new folder under the temp path for one test's block files
    /// </summary>
    public static class TempFolder
    {
        public static string Create()
        {
            // The GUID in "N" form, 32 hex digits, gives every test its own folder, so tests
            // running in parallel never share block files.
            string dir = Path.Combine(Path.GetTempPath(), "blocks-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
