/*
 * Checks where blocks land: the settings' file under the data folder, an explicit file FP, or a
 * folder FP, and how a call without FP behaves after one with it. The tests share the relative
 * data folder and write fresh files under TempFolder.
 */
using System;
using System.Configuration;
using System.IO;
using Model;
using ModelInsideData;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Where a block is read and written: the settings' file under WorkingDirectory, a file or a folder given as FP
    /// </summary>
    public class FilePathTests
    {
        /// <summary>
        /// The second four-character piece, 0007, is what the folder test reads back as
        /// isra_vec1_gen.
        /// </summary>
        const string Vector1Line = "0001" + "0007" + "00102030405101010101010ABC";

        [Fact]
        public void Vector1_NoFPUsesTheSettingsFile_ThenTheSameBlockIsWrittenToANewPath()
        {
            Directory.CreateDirectory("data");
            var bll = new BLL.Vector1();
            VectorInfo1 v = bll.GetObject(Vector1Line);
            string Err;

            // The number argument selects the settings' file: 1 gives data/Vector1.txt here, and 2
            // gives Vector2.txt in the folder test.
            Assert.True(bll.WriteToVector1(v, 1));
            Assert.Equal(Vector1Line, File.ReadAllText(Path.Combine("data", "Vector1.txt")).TrimEnd('\r', '\n'));
            Assert.Equal(Vector1Line, bll.GetDataFromObject(bll.GetVector1(1, out Err)));

            string other = Path.Combine(TempFolder.Create(), "other.txt");
            // A block read from the settings' file and written to a new path must produce the
            // identical line.
            Assert.True(bll.WriteToVector1(bll.GetVector1(1, out Err), 1, other));
            Assert.Equal(Vector1Line, File.ReadAllText(other).TrimEnd('\r', '\n'));
        }

        [Fact]
        public void Vector1_FPNamingAFolderUsesTheSettingsFileNameInside()
        {
            string dir = TempFolder.Create();
            var bll = new BLL.Vector1();
            string Err;

            Assert.True(bll.WriteToVector1(bll.GetObject(Vector1Line), 2, dir));
            Assert.True(File.Exists(Path.Combine(dir, "Vector2.txt")));
            // Reading with the same folder FP finds the file written there and yields the 0007
            // field as 7.
            Assert.Equal(7, bll.GetVector1(2, out Err, dir).isra_vec1_gen);
        }

        [Fact]
        public void Start_TheSameBlockAsTheSettingsFileIsWrittenToANewPath()
        {
            Directory.CreateDirectory("data");
            var bll = new BLL.Start();
            StartInfo s = bll.GetObject(RecordTests.StartXml);
            Assert.True(bll.WriteToStartInfo(s));

            string other = Path.Combine(TempFolder.Create(), "other.xml");
            Assert.True(bll.WriteToStartInfo(s, other));
            Assert.True(File.Exists(other));
            string Err;
            // A CompareTo of 0 means the block read from the new file matches the one written.
            Assert.Equal(0, bll.GetStartInfo(out Err, other).CompareTo(s));
        }

        [Fact]
        public void AfterACallWithFP_ACallWithoutFPUsesTheSettingsFileAgain()
        {
            var v18 = new BLL.Vector_5_18();
            WithoutFPTheSettingsFileAgain("Vector18", v18.GetObject("0002    ISRACARD        DINERS          "), v18.WriteToVectorInfo_5_18);
            var v90 = new BLL.Vector_5_90();
            WithoutFPTheSettingsFileAgain("Vector90", v90.GetObject("0002" + "0003" + "458000458099160102112345  " + "530000530199160203267890  "), v90.WriteToVectorInfo_5_90);
            var start = new BLL.Start();
            WithoutFPTheSettingsFileAgain("START", start.GetObject(RecordTests.StartXml), start.WriteToStartInfo);
        }

        static void WithoutFPTheSettingsFileAgain<T>(string key, T v, Func<T, string, bool> write)
        {
            Directory.CreateDirectory("data");
            string settingsFile = Path.Combine("data", ConfigurationManager.AppSettings[key]);
            string dir = TempFolder.Create();
            // The first write moves the path to a file under dir. Deleting the settings' file then
            // proves that a write with null recreates it there instead of reusing that path.
            Assert.True(write(v, Path.Combine(dir, "other.txt")));
            File.Delete(settingsFile);
            Assert.True(write(v, null));
            Assert.True(File.Exists(settingsFile));
            // a folder as FP takes the settings' file name, not the one given before
            Assert.True(write(v, dir));
            Assert.True(File.Exists(Path.Combine(dir, Path.GetFileName(settingsFile))));
        }

        [Fact]
        public void WriteIntoAMissingFolder_ReportsFailure()
        {
            var bll = new BLL.Vector_5_91();
            string file = Path.Combine(TempFolder.Create(), "no", "such", "v91.txt");
            // The parent folders do not exist, so the write must report false.
            Assert.False(bll.WriteToVectorInfo_5_91(bll.GetObject("0001    01SOLEK ONE   "), file));
        }

        [Fact]
        public void WithoutSTARTOrWorkingDirectorySettings_StartAndJENRStillLoad()
        {
            string config = Path.Combine(TempFolder.Create(), "bare.config");
            File.WriteAllText(config, "<configuration><appSettings><add key=\"AppDAL\" value=\"Model\" /><add key=\"AppDALData\" value=\"ModelInsideData\" />"
                + "<add key=\"AssDAL\" value=\"FileReadWriterDAL\" /><add key=\"encoding\" value=\"1255\" /></appSettings></configuration>");
            // A separate AppDomain loads a configuration without START and WorkingDirectory, so
            // the constructors run with those settings missing. Unloading in finally frees the
            // domain even when an assertion fails.
            AppDomain domain = AppDomain.CreateDomain("bare", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                Assert.NotNull(domain.CreateInstance("FileReadWriterDAL", "FileReadWriterDAL.Start"));
                Assert.NotNull(domain.CreateInstance("FileReadWriterDAL", "FileReadWriterDAL.JENR"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void MissingFile_ReadGivesNullAndFileNotFound()
        {
            string missing = Path.Combine(TempFolder.Create(), "missing.txt");
            string Err;
            Assert.Null(new BLL.Vector_5_91().GetVector_5_91(out Err, missing));
            // The exact text, asterisks included, is part of what is checked.
            Assert.Equal("*ERROR: File " + missing + " not found...*", Err);
        }
    }
}
