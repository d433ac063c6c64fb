using System.IO;
using System.Text;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules that every block rests on (GenericData, Serializer), through BLL.Vector_5_91: solek 2, solek_name 12
    /// </summary>
    public class RulesTests
    {
        // the name as the terminal stores it, in visual order
        const string VisualName = "םולש 12     ";

        [Fact]
        public void IsTandem_HebrewTextComesBackInLogicalOrder()
        {
            var bll = new BLL.Vector_5_91();
            string line = "0001    " + "01" + VisualName;
            // Hebrew letters reversed, the run of digits and spaces kept in its own order
            Assert.Equal(" 12     שלום", bll.GetObject(line, true).repeat[0].solek_name);
            Assert.Equal(VisualName, bll.GetObject(line).repeat[0].solek_name);
        }

        [Fact]
        public void HebrewText_IsStoredInCodePage1255()
        {
            var bll = new BLL.Vector_5_91();
            string line = "0001    " + "01" + VisualName;
            string file = Path.Combine(TempFolder.Create(), "v91.txt");
            Assert.True(bll.WriteToVectorInfo_5_91(bll.GetObject(line), file));

            byte[] bytes = File.ReadAllBytes(file);
            Assert.Equal(0xED, bytes[10]); // final mem in 1255
            Assert.Equal(line, File.ReadAllText(file, Encoding.GetEncoding(1255)).TrimEnd('\r', '\n'));
            string Err;
            Assert.Equal(VisualName, bll.GetVector_5_91(out Err, file).repeat[0].solek_name);
        }

        [Theory]
        [InlineData("")]
        [InlineData("0001    01SOLEK ONE   X")]
        [InlineData("0001    0XSOLEK ONE   ")]
        [InlineData("000A    01SOLEK ONE   ")]
        public void BadRecord_GivesNull(string line)
        {
            Assert.Null(new BLL.Vector_5_91().GetObject(line));
        }
    }
}
