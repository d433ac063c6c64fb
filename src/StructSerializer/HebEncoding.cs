/*
 * Five encoding choices; an unset field of this type defaults to Unicode, the zero member.
 */
namespace StructSerializer
{
    public enum HebEncoding { Unicode, LowerCase, UpperCase, MsDos, UnicodeReversed };
}
