/*
 * Parses the record in the first argument, prints its entries, then has one BLL.Vector_5_15
 * instance write it and read it back. Any failure exits with 1, and exit code 0 needs a non-null
 * read-back.
 */
using System;
using System.Configuration;
using System.IO;
using Model;

namespace Example
{
    /// <summary>
    /// Parses a block 5.15 record line, writes the block to the settings' file and reads it back
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // A missing, empty or whitespace first argument exits before parsing, and extra
            // arguments are ignored.
            if (args.Length == 0 || string.IsNullOrWhiteSpace(args[0]))
            {
                Console.WriteLine("No record: give a block 5.15 record line as the argument.");
                return 1;
            }

            BLL.Vector_5_15 bll = new BLL.Vector_5_15();
            VectorInfo_5_15 v15 = bll.GetObject(args[0]);
            // GetObject returning null means the line is not a block 5.15 record.
            if (v15 == null)
            {
                Console.WriteLine("Not a block 5.15 record: " + args[0]);
                return 1;
            }

            Console.WriteLine("entries: " + v15.no_entries);
            foreach (Repetitions_5_15 r in v15.repeat)
                Console.WriteLine("card_type " + r.card_type + ", brand " + r.brand + ", dcode " + r.dcode + ", sp_type " + r.sp_type + ", floor_no " + r.floor_no);

            string WD = ConfigurationManager.AppSettings["WorkingDirectory"];
            // This does nothing if the directory already exists, and throws if the
            // WorkingDirectory setting is absent.
            Directory.CreateDirectory(WD);
            if (!bll.WriteToVectorInfo_5_15(v15))
            {
                Console.WriteLine("The block was not written.");
                return 1;
            }

            string Err;
            // When this returns null, Err is printed instead of the data.
            VectorInfo_5_15 read = bll.GetVector_5_15(out Err);
            Console.WriteLine("written to " + Path.Combine(WD, ConfigurationManager.AppSettings["Vector15"]));
            Console.WriteLine("read back: " + (read == null ? Err : bll.GetDataFromObject(read)));
            return read == null ? 1 : 0;
        }
    }
}
