using System;

namespace FileReadWriterDAL
{
    public partial class DynamicMishudarMasof
    {
        /// <summary>
        /// The masof line cut by the fields of its type: the header, 12 characters, is index 0
        /// </summary>
        private static string[] GetMishudarMasofTypes(string line, Type type)
        {
            // Delegates to Header.GetHeaderTypes, so header and body are cut by one rule.
            return Header.GetHeaderTypes(line, type);
        }
    }
}
