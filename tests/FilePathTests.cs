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
        const string Vector1Line = "0001" + "0007" + "00102030405101010101010ABC";

        [Fact]
        public void Vector1_NoFPUsesTheSettingsFile_ThenTheSameBlockIsWrittenToANewPath()
        {
            Directory.CreateDirectory("data");
            var bll = new BLL.Vector1();
            VectorInfo1 v = bll.GetObject(Vector1Line);
            string Err;

            Assert.True(bll.WriteToVector1(v, 1));
            Assert.Equal(Vector1Line, File.ReadAllText(Path.Combine("data", "Vector1.txt")).TrimEnd('\r', '\n'));
            Assert.Equal(Vector1Line, bll.GetDataFromObject(bll.GetVector1(1, out Err)));

            string other = Path.Combine(TempFolder.Create(), "other.txt");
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
            Assert.Equal(0, bll.GetStartInfo(out Err, other).CompareTo(s));
        }

        [Fact]
        public void MissingFile_ReadGivesNullAndFileNotFound()
        {
            string missing = Path.Combine(TempFolder.Create(), "missing.txt");
            string Err;
            Assert.Null(new BLL.Vector_5_91().GetVector_5_91(out Err, missing));
            Assert.Equal("*ERROR: File " + missing + " not found...*", Err);
        }
    }
}
