/*
 * Contract for a type exposing a settable integer current position.
 */
using PelbeRo;

namespace FileReadWriterDAL
{
    #region INTERFACE      

    interface IPosition
    {
        int current_position { get; set; }
    }
    #endregion

}
