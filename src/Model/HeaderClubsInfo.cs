/*
 * Holds a header record of four integer fields, each given a StructElement Size for the
 * StructSerializer library, with sizes adding up to 4+1+4+1 = 10; it matches HeaderInfo except
 * that it has no MsgSeq.
 */
using System;

using StructSerializer;

namespace Model
{
    #region רשומת כותרת
    [Serializable]
    [StructSerializer.StructElement(Description = "רשומת כותרת")]
    public class HeaderClubsInfo : IComparable<HeaderClubsInfo>
    {
        [StructSerializer.StructElement(Size = 4, AllowSpaces = false, Description = "מספר מסר")]
        public int messageID;
        [StructSerializer.StructElement(Size = 1, AllowSpaces = false, Description = "דחיסה")]
        public int compressed;
        [StructSerializer.StructElement(Size = 4)]
        public int reason;
        [StructSerializer.StructElement(Size = 1)]
        public int MoreData;

        /// <summary>
        /// Every field starts at zero, so two new headers compare equal.
        /// </summary>
        public HeaderClubsInfo()
        {
            messageID = 0;
            compressed = 0;
            reason = 0;
            MoreData = 0;
        }

        #region IComparable<HeaderClubsInfo> Members

        /// <summary>
        /// Works as an equality test only. It returns 0 when all four fields match and 1 otherwise,
        /// never a negative value.
        /// </summary>
        public int CompareTo(HeaderClubsInfo other)
        {
            if (messageID.CompareTo(other.messageID) == 0 &&
                compressed.CompareTo(other.compressed) == 0 &&
                reason.CompareTo(other.reason) == 0 &&
                MoreData.CompareTo(other.MoreData) == 0)
                return 0;
            else
                return 1;
        }

        #endregion

    }
    #endregion
}
