using System.IO;
using Model;
using Xunit;

namespace Tests
{
    public class VectorBlockTests
    {
        [Fact]
        public void Vector_5_15_ParsesFormatsWritesAndReads()
        {
            // no_entries 4, filler 4, two repetitions of 28
            string line = "0002    " + "0010203040510121010101010100" + "0020304050600030101010101011";
            var bll = new BLL.Vector_5_15();

            VectorInfo_5_15 v = bll.GetObject(line);
            Assert.Equal(2, v.no_entries);
            Assert.Equal(2, v.repeat[1].card_type);
            Assert.Equal(12, v.repeat[0].m_num_payment_auth);
            Assert.Equal(line, bll.GetDataFromObject(v));

            string file = Path.Combine(TempFolder.Create(), "v15.txt");
            Assert.True(bll.WriteToVectorInfo_5_15(v, file));
            Assert.Equal(line, File.ReadAllText(file).TrimEnd('\r', '\n'));
            string Err;
            Assert.Equal(line, bll.GetDataFromObject(bll.GetVector_5_15(out Err, file)));
        }
    }
}
