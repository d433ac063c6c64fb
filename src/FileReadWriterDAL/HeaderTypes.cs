using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using StructSerializer;

namespace FileReadWriterDAL
{
    public sealed partial class Header
    {
        /// <summary>
        /// Cut a record line into one string for each [StructElement] field of the type, in declaration order, by the field's Size
        /// </summary>
        internal static string[] GetHeaderTypes(string line, Type type)
        {
            List<string> fields = new List<string>();
            char[] data = line.ToCharArray();
            int position = 0;
            // MetadataToken order follows declaration order, which GetFields alone doesn't
            // promise. Offsets accumulate, so sizes 3 and 5 take columns 0-2 and 3-7.
            foreach (FieldInfo f in type.GetFields().OrderBy(F => F.MetadataToken))
            {
                if (!f.IsDefined(typeof(StructElementAttribute), false)) continue;
                int size = Serializer.GetSizeOfField(f);
                fields.Add(Serializer.GetEnurableData(data, position, size));
                position += size;
            }
            return fields.ToArray();
        }
    }
}
