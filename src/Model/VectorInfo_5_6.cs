/*
 * Describes the 5_6 vector as a fixed-width record for StructSerializer, where each StructElement
 * attribute gives a field's character size. The repeat array holds up to 14 brand entries, and its
 * count is taken from no_entries. Each brand entry holds a 2-character brand and exactly 30
 * one-character operations. All three CompareTo methods are equality tests: they return 0 when
 * every field matches and 1 otherwise, including when a comparison throws.
 */
namespace Model
{
    using StructSerializer;
    using System;
    /// <summary>
    /// Represent the 5_6 Vector
    /// Brands and operation codes
    /// See file EREV.C line 747.
    /// </summary>
    [StructElement]
    public class VectorInfo_5_6 : IComparable<VectorInfo_5_6>
    {
        /// <summary>
        /// The same limit as the MaxOccurs declared on repeat below.
        /// </summary>
        public static readonly int MaxOccurs = 14;

        [StructElement(Size = 12)]
        public HeaderInfo header;

        [StructElement(Size = 4)]
        public int no_entries;

        [StructElement(Size = 4)]
        public int general_vec_gen;

        /// <summary>
        /// FieldSise names no_entries as the field that holds the entry count, up to MaxOccurs 14.
        /// </summary>
        [StructElement(MaxOccurs = 14, FieldSise = "no_entries")]
        public RepeatVector_6[] repeat;

        //IComparable
        public int CompareTo(VectorInfo_5_6 other)
        {
            try
            {
                // A null other or a null header makes this access throw, and the catch returns 1.
                // The method never returns a negative value, so it cannot be used to order
                // records.
                if (this.header.CompareTo(other.header) == 0
                    && this.general_vec_gen.CompareTo(other.general_vec_gen) == 0
                    && this.no_entries.CompareTo(other.no_entries) == 0
                    && StructSerializer.Serializer.Ch_Obj<RepeatVector_6>(this.repeat, other.repeat) == 0)
                    return 0;
            }
            catch { }
            return 1;
        }
        #region ctor.
        public VectorInfo_5_6()
        {
        }
        #endregion
    }
    [StructElement]
    public class RepeatVector_6 : IComparable<RepeatVector_6>
    {
        /// <summary>
        /// The same count as the Occurs declared on code_and_operation.
        /// </summary>
        public static readonly int Occurs = 30;

        [StructElement(Size = 2)]
        public int brand;

        /// <summary>
        /// Occurs fixes the count at 30 elements of one character each, rather than taking the
        /// count from a field.
        /// </summary>
        [StructElement(Occurs = 30, Size = 1)]
        public CodeAndOperationVector_6[] code_and_operation;

        //IComparable
        public int CompareTo(RepeatVector_6 other)
        {
            try
            {
                if (this.brand.CompareTo(other.brand) == 0
                    && StructSerializer.Serializer.Ch_Obj<CodeAndOperationVector_6>(this.code_and_operation, other.code_and_operation) == 0)
                    return 0;
            }
            catch { }
            return 1;
        }
        #region ctor.
        public RepeatVector_6()
        {
        }
        #endregion
    }
    [StructElement]
    public class CodeAndOperationVector_6 : IComparable<CodeAndOperationVector_6>
    {
        [StructElement(Size = 1)]
        public int operation;

        //IComparable
        public int CompareTo(CodeAndOperationVector_6 other)
        {
            try
            {
                if (this.operation.CompareTo(other.operation) == 0
                    )
                    return 0;
            }
            catch { }
            return 1;
        }
        #region ctor.
        public CodeAndOperationVector_6()
        {
            operation = 0;
        }
        #endregion
    }
}
