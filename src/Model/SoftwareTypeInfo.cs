/*
 * Holds a fixed-width software and pinpad identification block whose declared sizes total 34
 * positions (3+6+2+2+7+8+6), with defaults set in the constructor. Unlike the other models shown
 * here, it has no class-level StructElement attribute and no CompareTo.
 */
using System;

namespace Model
{
    [Serializable]
    public class SoftwareTypeInfo
    {
        [StructSerializer.StructElement(Size = 3)]
        public string ManufID;
        [StructSerializer.StructElement(Size = 6)]
        public int ManufUse;
        [StructSerializer.StructElement(Size = 2)]
        public string VersionDetails;
        [StructSerializer.StructElement(Size = 2)]
        public int HostVersion;
        [StructSerializer.StructElement(Size = 7)]
        public string ManufDetails;
        [StructSerializer.StructElement(Size = 8)]
        public string PinpadSerialNumber;
        [StructSerializer.StructElement(Size = 6)]
        public string PinpadSoftwareVersion;

        public SoftwareTypeInfo()
        {
            // Both preset strings are three characters, which fits ManufID's Size of 3 and stays
            // within ManufDetails' Size of 7.
            ManufID = "ABS";
            ManufUse = 1;
            VersionDetails = string.Empty;
            HostVersion = 0;
            ManufDetails = "EMV";
            // The pinpad fields start empty and are filled in later, apart from this constructor.
            PinpadSerialNumber = string.Empty;
            PinpadSoftwareVersion = string.Empty;
        }
    }

}
