/*
 * Character codes kept as enum values, so a char cast to int compares against them.
 */
namespace PelbeRo
{
    public enum ASCI_DATA { HEBREW_MIN = 1487, HEBREW_MAX = 1515, GERSHAIM = 34, EMPTY = 32};
}
