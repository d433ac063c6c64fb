/*
 * Describes a table of up to 500 Repetitions_90 rows, preceded by a header, a row count and a
 * generation number. Each row holds a card_prefix_from/to pair, further numeric codes and a
 * five-position method field. MethodFields1 and MethodFields2 are two five-position layouts
 * matching that field's width. Each row holds them as separate members with no StructElement
 * attributes. Every CompareTo returns 0 only when all compared fields match and 1 on a mismatch or
 * any exception.
 */
using System;
using StructSerializer;

namespace Model
{
    #region 5.90 טבלת טווחי כרטיסים

    [Serializable]
    [StructSerializer.StructElement]
    public class VectorInfo_5_90 : IComparable<VectorInfo_5_90>
    {
        [StructSerializer.StructElement(Size = 12)]
        public volatile HeaderInfo header;
        [StructSerializer.StructElement(Size = 4)]
        public int no_entries;//מספר שורות
        [StructSerializer.StructElement(Size = 4)]
        public int vec90_upd_gen;//מספר דור לטבלה
        /// <summary>
        /// No Size is given here, unlike the other row arrays in these models; each Repetitions_90
        /// declares 26 positions (6+6+2+2+2+1+5+2).
        /// </summary>
        [StructSerializer.StructElement(MaxOccurs = 500, FieldSise = "no_entries")]
        public Repetitions_90[] repetitions;
        public static readonly int MaxOccurs = 500;

        #region IComparable<VectorInfo_5_90> Members

        /// <summary>
        /// vec90_upd_gen is checked before no_entries. This class has no constructor, so header is
        /// null until a caller assigns it, and until then the result is 1.
        /// </summary>
        public int CompareTo(VectorInfo_5_90 other)
        {
            try
            {
                if (this.header.CompareTo(other.header) == 0
                    && this.vec90_upd_gen.CompareTo(other.vec90_upd_gen) == 0
                    && this.no_entries.CompareTo(other.no_entries) == 0
                    && Serializer.Ch_Obj<Repetitions_90>(this.repetitions, other.repetitions) == 0) return 0;
            }
            catch { }

            return 1;
        }

        #endregion IComparable<VectorInfo_5_90
    }
    [StructSerializer.StructElement]
    public class Repetitions_90 : IComparable<Repetitions_90>
    {
        [StructSerializer.StructElement(Size = 6)]
        public int card_prefix_from = 0;//לא ייווצר קידומת אם אין ערך בשדה זה
        [StructSerializer.StructElement(Size = 6)]
        public int card_prefix_to = 0;
        [StructSerializer.StructElement(Size = 2)]
        public int digits_number;
        [StructSerializer.StructElement(Size = 2)]
        public int manpik;
        [StructSerializer.StructElement(Size = 2)]
        public int brand;
        [StructSerializer.StructElement(Size = 1)]
        public int card_type_method;// CardType==1 שיטה  1/ 0==CardType שיטה 
        /// <summary>
        /// Five positions, the same total as MethodFields1 (3+2) and MethodFields2 (2+2+1).
        /// </summary>
        [StructSerializer.StructElement(Size = 5)]
        public string method1_or_method2;
        [StructSerializer.StructElement(Size = 2)]
        public string filler;
        /// <summary>
        /// Neither method member carries a StructElement attribute, and the constructor does not
        /// create them.
        /// </summary>
        public MethodFields1 methodFields1;
        public MethodFields2 methodFields2;

        #region IComparable<Repetitions_90> Members

        /// <summary>
        /// methodFields1 and methodFields2 are compared as members, so if either is null on this
        /// row the call throws and the result is 1.
        /// </summary>
        public int CompareTo(Repetitions_90 other)
        {
            try
            {
                if (this.card_prefix_from.CompareTo(other.card_prefix_from) == 0
                    && this.card_prefix_to.CompareTo(other.card_prefix_to) == 0
                    && this.digits_number.CompareTo(other.digits_number) == 0
                    && this.manpik.CompareTo(other.manpik) == 0
                    && this.brand.CompareTo(other.brand) == 0
                    && this.card_type_method.CompareTo(other.card_type_method) == 0
                    && this.method1_or_method2.CompareTo(other.method1_or_method2) == 0
                    && this.methodFields1.CompareTo(other.methodFields1) == 0
                    && this.methodFields2.CompareTo(other.methodFields2) == 0
                    && this.filler.CompareTo(other.filler) == 0) return 0;
            }
            catch { }

            return 1;
        }

        #endregion IComparable<Repetitions_90

        /// <summary>
        /// Only filler is set; numeric fields start at 0 and both method members stay null.
        /// </summary>
        public Repetitions_90()
        {
            filler = string.Empty;
        }
    }

    #region MethodFields
    [StructSerializer.StructElement]
    public class MethodFields1 : IComparable<MethodFields1>
    {
        [StructSerializer.StructElement(Size = 3)]
        public int card_type;
        [StructSerializer.StructElement(Size = 2)]
        public int name_entry;// מספר רשומה בטבלת שםכרטיס /5.18

        #region IComparable<MethodFields1> Members

        /// <summary>
        /// Has only int fields, so a null other is the only source of an exception; it is caught
        /// and gives 1.
        /// </summary>
        public int CompareTo(MethodFields1 other)
        {
            try
            {
                if (this.card_type.CompareTo(other.card_type) == 0
                    && this.name_entry.CompareTo(other.name_entry) == 0) return 0;
            }
            catch { }

            return 1;
        }

        #endregion IComparable<MethodFields1
    }
    [StructSerializer.StructElement]
    public class MethodFields2 : IComparable<MethodFields2>
    {
        [StructSerializer.StructElement(Size = 2)]
        public int from_pos;//מיקום התחלתי בקידומת
        [StructSerializer.StructElement(Size = 2)]
        public int to_pos;//מיקום סופי בקידומת
        [StructSerializer.StructElement(Size = 1)]
        public string filler;

        #region IComparable<MethodFields2> Members

        /// <summary>
        /// filler must be non-null on this side, which the constructor ensures; a mismatch in any
        /// of the three fields gives 1.
        /// </summary>
        public int CompareTo(MethodFields2 other)
        {
            try
            {
                if (this.from_pos.CompareTo(other.from_pos) == 0
                    && this.to_pos.CompareTo(other.to_pos) == 0
                    && this.filler.CompareTo(other.filler) == 0) return 0;
            }
            catch { }

            return 1;
        }

        #endregion IComparable<MethodFields2
        public MethodFields2()
        {
            filler = string.Empty;
        }
    }
    #endregion
    #endregion
}
