using System;

namespace StructSerializer
{
    /// <summary>
    /// Layout of a fixed-width record element: its Size in characters, the Occurs / MaxOccurs of an array,
    /// and FieldSise, the name of the field that holds the number of entries
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Field | AttributeTargets.Property, Inherited = true)]
    public class StructElementAttribute : Attribute
    {
        public int Size { get; set; }
        public int Occurs { get; set; }
        public int MaxOccurs { get; set; }
        public int MinOccurs { get; set; }
        public int MaxSize { get; set; }
        public string FieldSise { get; set; }
        public int Position { get; set; }
        public string Description { get; set; }
        public string DateTimeFormat { get; set; }
        public bool IsNumeric { get; set; }
        public bool AllowSpaces { get; set; }

        /// <summary>
        /// Parameterless, so every value comes from named arguments where the attribute is applied;
        /// any left unset stays 0, false or null.
        /// </summary>
        public StructElementAttribute()
        { }
    }
}
